/*
 * Keeps this object's audio volume matched to the controller's music level, stopping playback at
 * zero.
 */
using UnityEngine;

[System.Serializable]
public class Background_Music_Control : MonoBehaviour {

	public float Volume;
	public bool stop;

	public virtual void IsChange () {
		bool ajajaj = true;
		Volume = ((Controller_script)GameObject.Find("Controller").GetComponent(typeof(Controller_script))).Music_Level;
		audio.volume = Volume;

		if(Volume == 0){
				audio.Stop();
				stop = true;
			}

			// The stop flag restarts playback only after a zero-volume stop.
			if(Volume != 0 && stop == ajajaj){
				audio.Play();
				stop = false;
			}

	}
}
