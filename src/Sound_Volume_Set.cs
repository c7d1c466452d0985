/*
 * Sets the attached audio's volume to the controller's sound level, then plays it.
 */
using UnityEngine;

public class Sound_Volume_Set : MonoBehaviour {
	public virtual void graj () {
	    audio.volume = ((Controller_script)GameObject.Find("Controller").GetComponent(typeof(Controller_script))).Sound_Level;
	    audio.Play();
	}
}
