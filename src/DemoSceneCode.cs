/*
 * Browses effect prefabs from the keyboard: Z steps back, X steps forward and C repeats the
 * current one. Each key press spawns a new copy of Effect[i], and a label shows its position and
 * name. The index wraps between 0 and 99, so EffectNames and Effect are read as 100 entries each.
 * Effects named in Effect2Names spawn at height 0.01, and all others at height 5. Spawned copies
 * are never removed here, so every key press adds one more.
 */
using UnityEngine;
using System;

[System.Serializable]
public class DemoSceneCode : MonoBehaviour {
    /// <summary>
    /// Display names that match Effect by index; the list has exactly 100 entries, which the wrap
    /// at 99 depends on.
    /// </summary>
    public string[] EffectNames = new string[]   {                                        "BloodEffect1",                                        "BloodEffect2",                                        "BloodEffect3",                                        "BloodEffect4",                                        "BloodEffect5",                                        "DarkEffect1",                                        "DarkEffect2",                                        "DarkEffect3",                                        "DarkEffect4",                                        "DarkEffect5",                                        "DirtyEffect1",                                        "DirtyEffect2",                                        "DirtyEffect3",                                        "DirtyEffect4",                                        "DirtyEffect5",                                        "ExplosionEffect1",                                        "ExplosionEffect2",                                        "ExplosionEffect3",                                        "ExplosionEffect4",                                        "ExplosionEffect5",                                        "FireEffect1",                                        "FireEffect2",                                        "FireEffect3",                                        "FireEffect4",                                        "FireEffect5",                                        "FireEffect6",                                        "FireEffect7",                                        "FireEffect8",                                        "FireEffect9",                                        "FireEffect10",                                        "FlameEmissionEffect1",                                        "FlameEmissionEffect2",                                        "FlameEmissionEffect3",                                        "FlameEmissionEffect4",                                        "FlameEmissionEffect5",                                        "HolyEffect1",                                        "HolyEffect2",                                        "HolyEffect3",                                        "HolyEffect4",                                        "HolyEffect5",                                        "IceEffect1",                                        "IceEffect2",                                        "IceEffect3",                                        "IceEffect4",                                        "IceEffect5",                                        "Kunai",                                        "Kunai2",                                        "Kunai3",                                        "Kunai4",                                        "Kunai5",                                        "Kunai6",                                        "Kunai7",                                        "Kunai8",                                        "Kunai9",                                        "Kunai10",                                        "LightningEffect1",                                        "LightningEffect2",                                        "LightningEffect3",                                        "LightningEffect4",                                        "LightningEffect5",                                        "MedicalEffect1",                                        "MedicalEffect2",                                        "MedicalEffect3",                                        "MedicalEffect4",                                        "MedicalEffect5",                                        "PoisonEffect1",                                        "PoisonEffect2",                                        "PoisonEffect3",                                        "PoisonEffect4",                                        "PoisonEffect5",                                        "PortalEffect",                                        "PortalEffect2",                                        "PortalEffect3",                                        "PortalEffect4",                                        "PortalEffect5",                                        "SwampEffect1",                                        "SwampEffect2",                                        "SwampEffect3",                                        "SwampEffect4",                                        "SwampEffect5",                                        "OtherMagicEffect1",                                        "OtherMagicEffect2",                                        "OtherMagicEffect3",                                        "OtherMagicEffect4",                                        "OtherMagicEffect5",                                        "OtherMagicEffect6",                                        "OtherMagicEffect7",                                        "OtherMagicEffect8",                                        "OtherMagicEffect9",                                        "OtherMagicEffect10",                                        "OtherMagicEffect11",                                        "OtherMagicEffect12",                                        "OtherMagicEffect13",                                        "OtherMagicEffect14",                                        "OtherMagicEffect15",                                        "OtherMagicEffect16",                                        "OtherMagicEffect17",                                        "OtherMagicEffect18",                                        "OtherMagicEffect19",                                        "OtherMagicEffect20"};
    /// <summary>
    /// Effects named here spawn near the ground at height 0.01 instead of 5; a name that is not in
    /// EffectNames is never matched.
    /// </summary>
    public string[] Effect2Names = new string[]   {                                        "BloodEffect5"};
    /// <summary>
    /// Prefabs that match EffectNames by index; every slot from 0 to 99 must be assigned before the
    /// browser reaches it.
    /// </summary>
    public Transform[] Effect = new Transform[100];
    /// <summary>
    /// Rewritten every frame with the one-based position and the name.
    /// </summary>
    public GUIText Text1;
    /// <summary>
    /// Current index, kept within 0 to 99 by the key handlers; its Inspector value picks the effect
    /// spawned on Start.
    /// </summary>
    public int i;
    /// <summary>
    /// Search position in Effect2Names; after a search it is below the length only if a name
    /// matched.
    /// </summary>
    public int a;
    public virtual void Start()
    {
        // The starting effect always spawns at height 5, with no Effect2Names check, so a ground
        // effect chosen at start also appears high.
        Instantiate(Effect[i], new Vector3(0, 5, 0), Quaternion.identity);
    }
    public virtual void Update()
    {
        // Shown one-based: i of 0 shows "1:BloodEffect1".
        Text1.text = (i + 1) + ":" + EffectNames[i];
        if (Input.GetKeyDown(KeyCode.Z)) {
            // Steps back with wrap: pressing Z at 0 jumps to 99, the last of the 100 entries.
            if (i <= 0) i = 99; else i--;
            a = 0;
            // Linear search: on a name match it spawns the ground copy and breaks, leaving a below
            // Effect2Names.Length.
            for (; a < Effect2Names.Length; a++) if (EffectNames[i] == Effect2Names[a]) {
                    Instantiate(Effect[i], new Vector3(0, 0.01f, 0), Quaternion.identity);
                    break;
                }
            // a++ returns the value it had before the increment, so prevIndex is where the loop
            // stopped. It equals the length only if no match broke the loop, and that case picks
            // the high spawn. Example: Effect2Names has one name and none match, so a ends at 1,
            // which equals the length, and the effect spawns at height 5.
            int prevIndex = a++;
            if (prevIndex == Effect2Names.Length) Instantiate(Effect[i], new Vector3(0, 5, 0), Quaternion.identity);
        }
        if (Input.GetKeyDown(KeyCode.X)) {
            // Steps forward with wrap: pressing X at 99 returns to 0.
            if (i < 99) i++; else i = 0;
            a = 0;
            // Same search and fallback as for Z, applied to the new index.
            for (; a < Effect2Names.Length; a++) if (EffectNames[i] == Effect2Names[a]) {
                    Instantiate(Effect[i], new Vector3(0, 0.01f, 0), Quaternion.identity);
                    break;
                }
            int nextIndex = a++;
            if (nextIndex == Effect2Names.Length) Instantiate(Effect[i], new Vector3(0, 5, 0), Quaternion.identity);
        }
        // C spawns the current effect again without changing i, using the same placement rule.
        if (Input.GetKeyDown(KeyCode.C)) {
            a = 0;
            for (; a < Effect2Names.Length; a++) if (EffectNames[i] == Effect2Names[a]) {
                    Instantiate(Effect[i], new Vector3(0, 0.01f, 0), Quaternion.identity);
                    break;
                }
            // Same comparison as above: it equals the length only when nothing matched.
            int sameIndex = a++;
            if (sameIndex == Effect2Names.Length) Instantiate(Effect[i], new Vector3(0, 5, 0), Quaternion.identity);
        }
    }
}
