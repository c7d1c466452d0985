/*
 * Lets a user preview effect prefabs one at a time: Z and X step the index back or forward with
 * wraparound between 0 and 51, C spawns the current effect again, and the on-screen text shows its
 * 1-based number and name. Effect and EffectName are matched by index.
 */
using UnityEngine;
using System;

[Serializable]
public class ShowAllEffect : MonoBehaviour {
    public String[] EffectName = new String[] { "BlueBall", "DeadBall", "DeadExplode", "ElementalArrow", "ElementalArrow2", "ElementalBal", "ElementalBall2", "ElementalBall3", "ElementalBall4", "Explode", "Explode2", "Explode3", "Explode4", "Explode5", "Explode6", "Explode7", "Explode8", "Explode9", "Explode10"
	                                           , "Explode11", "FireBall", "FlameEmission", "Hole", "IceBall", "IceCloud", "Kunai", "Kunai2", "Kunai3", "Kunai4", "Kunai5", "LaserFire", "LaserFire2", "LightningArrow", "LightningBall", "LightningBall2", "LightningRotateBall", "MagicCircleExplode", "MagicCircleRelease", "MagicCube", "PosionExplode", "Portal", "Portal2"
	                                           , "RainBowExplode", "RainBowExplode2", "RuneOfMagicCircle", "StarCore", "StormCloud", "Strom", "SummonMagicCircle", "SummonMagicCircle2", "SummonMagicCircle3", "Swamp" };

    public Transform[] Effect = new Transform[53];
    public GUIText Text1;
    public int i = 0;
    // Use this for initialization
    public virtual void Start() {
        // Spawns the effect at index i at the origin with no rotation, so one is visible from the
        // start.
        Transform prefab = (Transform)Instantiate(Effect[i], new Vector3(0, 0, 0), Quaternion.identity);
    }

    // Update is called once per frame
    public virtual void Update() {
        // Written before the key checks, so a changed index shows in the label on the next frame;
        // e.g. i = 51 shows "52:Swamp".
        Text1.text = (i + 1) + ":" + EffectName[i];
        if (Input.GetKeyDown(KeyCode.Z)) {
            if (i <= 0)
                i = 51;
            else
                i--;
            // Each press makes a new instance; nothing here removes earlier ones.
            Transform prefab = (Transform)Instantiate(Effect[i], new Vector3(0, 0, 0), Quaternion.identity);
        }
        if (Input.GetKeyDown(KeyCode.X)) {
            if (i < 51)
                i++;
            else
                i = 0;
            Transform prefab = (Transform)Instantiate(Effect[i], new Vector3(0, 0, 0), Quaternion.identity);
        }
        if (Input.GetKeyDown(KeyCode.C)) {
            Transform prefab = (Transform)Instantiate(Effect[i], new Vector3(0, 0, 0), Quaternion.identity);
        }
    }




}
