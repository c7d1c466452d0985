using UnityEngine;

public class GlueSlow : MonoBehaviour {
    private CharacterDriver playerCache;
	
	public void Start () {
		playerCache = GameObject.Find("Player").GetComponent(typeof(CharacterDriver)) as CharacterDriver;
	}
	
	public void OnTriggerEnter(){
		playerCache.glueSpeedDecrease();
	}
	
	public void OnTriggerExit(){
		playerCache.glueSpeedIncrease();
	}
}
