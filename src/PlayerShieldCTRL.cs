/*
 * setShield shows the shield renderer for 5 seconds, after which resetShield hides it, and
 * isSetted reports whether it is up. Calling setShield again restarts the 5 seconds.
 */
using UnityEngine;

public class PlayerShieldCTRL : MonoBehaviour {
	
	private bool iAmActive = false;
	private Transform myTransform;
	private float counter;
	
	public void Start () {
		myTransform = transform;
	}
	
	public void Update () {
		if(iAmActive){
			// Scaled deltaTime stops the countdown while timeScale is 0.
			counter += Time.deltaTime;
			
			if(counter >= 5){
				resetShield();
			}
		}
	}
	
	public void setShield(){
		iAmActive = true;
		myTransform.renderer.enabled = true;
		counter = 0;
	}
	
	public void resetShield(){
		counter = 0;
		iAmActive = false;
		myTransform.renderer.enabled = false;
	}
	
	public bool isSetted(){
		return iAmActive;
	}
}
