/*
 * On any trigger entry, without checking the collider, this starts or refreshes the player's
 * chocolate rush. It then moves its parent to 100 units behind its own z and increments
 * Controller_script.chocolateCounter.
 */
using UnityEngine;

public class ChocolateBoost : MonoBehaviour {
	
	private CharacterDriver playerCache;
	private Controller_script gameCTRL;
	
	public void Start () {
		playerCache = GameObject.Find("Player").GetComponent(typeof(CharacterDriver)) as CharacterDriver;
		gameCTRL = GameObject.Find("Controller").GetComponent(typeof(Controller_script)) as Controller_script;
	}
	
	public void OnTriggerEnter(){
		playerCache.chocolateSpeedIncrease();
		
		Vector3 position = transform.parent.transform.position;
		position.z = transform.position.z - 100;
		transform.parent.transform.position = position;
		
		gameCTRL.chocolateCounter++;
	}
}
