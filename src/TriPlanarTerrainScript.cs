/*
 * Publishes per-layer terrain data as global shader properties for up to eight splat layers. For
 * each splat prototype index j of terDat, it sets _BumpMapj, _SpecMapj and _TerrainTexScalej.
 * Missing textures are filled with generated 16x16 blank textures, and a zero tiling is replaced
 * by a scale of 1. If terDat is not assigned it is taken from the attached Terrain; with neither,
 * nothing is set.
 */
using UnityEngine;
using System;

[System.Serializable]
public class TriPlanarTerrainScript : MonoBehaviour {
	public Texture2D[] bumpTextures;
	public Texture2D[] specTextures;
	public float[] tilesPerMeter;
	public TerrainData terDat;
	private Texture2D blankNormal;
	private Texture2D blankSpec;
	/// <summary>
	/// Eight slots, one for each layer index that setTerrainValues reads.
	/// </summary>
	public TriPlanarTerrainScript() {
		bumpTextures = new Texture2D[8];
		specTextures = new Texture2D[8];
		tilesPerMeter = new float[8];
	}

	public virtual void Start () {
		setTerrainValues ();
	}

	public virtual void setTerrainValues () {
		// The blank textures are built on the first call and reused on later calls.
		if (blankNormal == null) {
			blankNormal = generateBlankNormal();
		}
		if (blankSpec == null) {
			blankSpec = generateBlankSpec();
		}
		if (GetComponent(typeof(Terrain)) != null && terDat == null) {
			terDat = ((Terrain)GetComponent(typeof(Terrain))).terrainData;
		}
		if (terDat != null) {
			int i = terDat.splatPrototypes.Length;
			int j;
			for (j = 0; j < i; j++) {
				if (bumpTextures[j] != null) {
					Shader.SetGlobalTexture(("_BumpMap" + j), bumpTextures[j]);
				}
				else {
					Shader.SetGlobalTexture(("_BumpMap" + j), blankNormal);
				}
				if (specTextures[j] != null) {
					Shader.SetGlobalTexture(("_SpecMap" + j), specTextures[j]);
				}
				else {
					Shader.SetGlobalTexture(("_SpecMap" + j), blankSpec);
				}
				if (tilesPerMeter[j] != 0) {
					// The scale is the reciprocal, so tilesPerMeter 4 gives 0.25. A value of 0
					// maps to 1 instead of an infinite result.
					Shader.SetGlobalFloat(("_TerrainTexScale" + j), (1f / tilesPerMeter[j]));
				}
				else {
					Shader.SetGlobalFloat(("_TerrainTexScale" + j), 1f);
				}
			}
			// Slots past the layer count are cleared and their tiling is reset to 1, so inspector
			// values there are discarded.
			for (; j < 8; j++) {
				bumpTextures[j] = null;
				specTextures[j] = null;
				tilesPerMeter[j] = 1f;
			}
		}
	}

	public virtual Texture2D generateBlankNormal () {
		// Every pixel gets green and alpha at one half and red and blue at zero.
		Texture2D txt = new Texture2D(16, 16, TextureFormat.ARGB32, false);
		Color32[] cols = txt.GetPixels32(0);
		int i = ((Array)cols).Length;
		for (int j = 0; j < i; j++) {
			ref Color32 scope = ref cols[j];
			scope = new Color(0, 0.5f, 0, 0.5f);
		}
		txt.SetPixels32(cols, 0);
		txt.Apply(false);
		// Apply uploads the pixels first, then the texture is compressed without high-quality
		// mode.
		txt.Compress(false);
		return txt;
	}

	public virtual Texture2D generateBlankSpec () {
		// RGB24 has no alpha, so each pixel keeps red and green at 0.1 and blue at zero.
		Texture2D txt = new Texture2D(16, 16, TextureFormat.RGB24, false);
		Color[] cols = txt.GetPixels(0);
		int i = ((Array)cols).Length;
		for (int j = 0; j < i; j++) {
			ref Color scope = ref cols[j];
			scope = new Color(0.1f, 0.1f, 0, 0);
		}
		txt.SetPixels(cols, 0);
		txt.Apply(false);
		txt.Compress(false);
		return txt;
	}
}
