/*
 * Opens and closes sub-panels from buttons: each Features method flips the active state of one
 * fixed entry of hf, and FeaturesCerrar hides the host object. The methods share no state beyond
 * hf, so they can be called in any order.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections.Generic;            //Needed for Lists.
using System;
using UnityStandardAssets.CrossPlatformInput;

[System.Serializable]
public class Features : MonoBehaviour {

	/// <summary>
	/// Needs at least 15 entries, since indexes 0 to 14 are used; with a shorter array, the button
	/// that reaches past the end throws IndexOutOfRangeException.
	/// </summary>
	public	GameObject[] hf;

	public virtual void Start() {
	}

	public virtual void Update() {
	}

	public virtual void FeaturesCentro1()
	{
		// activeSelf reads the entry's own flag, so a panel that is hidden only because its parent
		// is inactive still counts as open, and pressing the button hides it.
		if (hf[0].activeSelf == false) {
			hf[0].SetActive (true);
		} else {
			hf[0].SetActive (false);
		}
	}
	public virtual void FeaturesCentro2()
	{
		if (hf[1].activeSelf == false) {
			hf[1].SetActive (true);
		} else {
			hf[1].SetActive (false);
		}
	}
	public virtual void FeaturesCentro3()
	{
		if (hf[2].activeSelf == false) {
			hf[2].SetActive (true);
		} else {
			hf[2].SetActive (false);
		}
	}
	public virtual void FeaturesCentro4()
	{
		if (hf[3].activeSelf == false) {
			hf[3].SetActive (true);
		} else {
			hf[3].SetActive (false);
		}
	}
	public virtual void FeaturesCentro5()
	{
		if (hf[4].activeSelf == false) {
			hf[4].SetActive (true);
		} else {
			hf[4].SetActive (false);
		}
	}
	public virtual void FeaturesCentro6()
	{
		if (hf[5].activeSelf == false) {
			hf[5].SetActive (true);
		} else {
			hf[5].SetActive (false);
		}
	}
	/// <summary>
	/// Centro7 and Centro8 use entries 11 and 12, not 6 and 7; entries 6 to 10 belong to the Minas,
	/// Recolet and Maderas buttons, and 13 and 14 to Trade.
	/// </summary>
	public virtual void FeaturesCentro7()
	{
		if (hf[11].activeSelf == false) {
			hf[11].SetActive (true);
		} else {
			hf[11].SetActive (false);
		}
	}
	public virtual void FeaturesCentro8()
	{
		if (hf[12].activeSelf == false) {
			hf[12].SetActive (true);
		} else {
			hf[12].SetActive (false);
		}
	}
	public virtual void FeaturesMinas()
	{
		if (hf[6].activeSelf == false) {
			hf[6].SetActive (true);
		} else {
			hf[6].SetActive (false);
		}
	}
	public virtual void FeaturesRecolet()
	{
		if (hf[7].activeSelf == false) {
			hf[7].SetActive (true);
		} else {
			hf[7].SetActive (false);
		}
	}
	public virtual void FeaturesMaderas()
	{
		if (hf[8].activeSelf == false) {
			hf[8].SetActive (true);
		} else {
			hf[8].SetActive (false);
		}
	}
	public virtual void FeaturesMinas2()
	{
		if (hf[9].activeSelf == false) {
			hf[9].SetActive (true);
		} else {
			hf[9].SetActive (false);
		}
	}
	public virtual void FeaturesRecolet2()
	{
		if (hf[10].activeSelf == false) {
			hf[10].SetActive (true);
		} else {
			hf[10].SetActive (false);
		}
	}
	public virtual void FeaturesTrade()
	{
		if (hf[13].activeSelf == false) {
			hf[13].SetActive (true);
		} else {
			hf[13].SetActive (false);
		}
	}
	public virtual void FeaturesTrade2()
	{
		if (hf[14].activeSelf == false) {
			hf[14].SetActive (true);
		} else {
			hf[14].SetActive (false);
		}
	}

	/// <summary>
	/// Turns off only this object; no entry of hf is set, so each keeps its own activeSelf.
	/// </summary>
	public virtual void FeaturesCerrar()
	{
		gameObject.SetActive(false);
	}
}
