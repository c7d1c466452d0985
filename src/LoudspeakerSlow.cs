/*
 * Slows the player inside this trigger: entering calls the speed decrease on the CharacterDriver
 * found on the object named Player, leaving calls its increase, and colliders with other names are
 * ignored.
 */
using InternalYieldInstruction = UnityEngine.YieldInstruction;
using System;
using Boo.Lang.Runtime;

[System.Serializable]
public class LoudspeakerSlow : UnityEngine.MonoBehaviour
{
   private CharacterDriver playerCache;

   public virtual void Start()
   {
	   playerCache = ((CharacterDriver)UnityEngine.GameObject.Find("Player").GetComponent(typeof(CharacterDriver)));
   }

   public virtual void OnTriggerEnter(UnityEngine.Collider other)
   {
	   UnityEngine.Debug.Log(other.name);
	   if (other.name == "Player")
		   playerCache.loudspeakerSpeedDecrease();
   }

   public virtual void OnTriggerExit(UnityEngine.Collider other)
   {
	   if (other.name == "Player")
		   playerCache.loudspeakerSpeedIncrease();
   }

   public virtual void Main()
   {
   }
}
