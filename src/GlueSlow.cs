/*
 * While Player is inside this trigger, its speed drops to one fifth, and leaving multiplies it
 * back by 5.
 */
using UnityEngine;

public class GlueSlow : MonoBehaviour {
    private CharacterDriver playerCache;
	
	public void Start () {
		playerCache = GameObject.Find("Player").GetComponent(typeof(CharacterDriver)) as CharacterDriver;
	}
	
	public void OnTriggerEnter(Collider other){
		if(other.name == "Player")
			playerCache.glueSpeedDecrease();
	}
	
	public void OnTriggerExit(Collider other){
		if(other.name == "Player")
			playerCache.glueSpeedIncrease();
	}
}
