/*
 * Acts as an on-screen button that selects control type 2. Pressing shows the pressed texture.
 * Releasing while still over the button does several things: it saves type 2 to the controller and
 * PlayerPrefs, plays a random clip from Sounds through the AudioSource added in Start, and resets
 * the fingers button.
 */
using UnityEngine;

[System.Serializable]
public class Button_Acel_Pressed : MonoBehaviour {

	Texture plain;
	Texture pressed;
	bool state;

	Controller_script gameCTRL;

	public object[] buttonsounds;

	// Use this for initialization
	public virtual void Start () {
		gameObject.AddComponent("AudioSource");
		pressed = Resources.Load("ipad_horiz_acel_pressed") as Texture;
		plain = Resources.Load("ipad_horiz_acel") as Texture;
	}

	public virtual void OnMouseDown () {
		renderer.material.mainTexture = pressed;
		state = true;
	}

	/// <summary>
	/// Only the texture reset depends on the control type, so the pressed look stays while type 2
	/// is active. State is always cleared, so a release after leaving the button does nothing.
	/// </summary>
	public virtual void OnMouseExit (){
		if(((Controller_script)GameObject.Find("Controller").GetComponent(typeof(Controller_script))).controlType != 2)
		renderer.material.mainTexture = plain;	
		state = false;
	}

	public virtual void OnMouseUp () {
		if(state){
			((Controller_script)GameObject.Find("Controller").GetComponent(typeof(Controller_script))).controlType = 2;
			buttonsounds = Resources.LoadAll("Sounds",typeof(AudioClip));
			audio.clip = (AudioClip)buttonsounds[Random.Range(0,buttonsounds.Length)];
			audio.Play();
			renderer.material.mainTexture = pressed;
		
			((Button_Fingers_Pressed)GameObject.Find("Button_Fingers").GetComponent(typeof(Button_Fingers_Pressed))).resetMe();
		
		PlayerPrefs.SetInt("controlType", 2);

		}

	}

	public virtual void setMe() {
		renderer.material.mainTexture = pressed;
	}

	public virtual void resetMe(){

		renderer.material.mainTexture = plain;	
	}
}
