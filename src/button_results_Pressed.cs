/*
 * Shows the "_Pressed" resource texture while held and plays a random sound from the Sounds
 * resources only when the release happens without the pointer having left the button.
 */
using UnityEngine;

[System.Serializable]
public class Button_Results_Pressed : MonoBehaviour {

	private Texture plain;
	private Texture pressed;
	private bool state;
	
		public object[] buttonsounds ;



	public void Start () {
		gameObject.AddComponent("AudioSource");
		plain= Resources.Load("Button_Results_Pressed") as Texture ;
		pressed= Resources.Load("Button_Results") as Texture ;
	}
	
	
	public void OnMouseDown () {
		//set plain texture
		renderer.material.mainTexture = plain;

		//check if finger exited the button area
		state = true;
		
	}
	
	public void OnMouseExit () {
		renderer.material.mainTexture = pressed;
		state = false;
	}
	
	
	
	public void OnMouseUp () {
	
	// OnMouseExit clears state, so dragging off the button cancels both the sound and the texture
	// reset here.
	if(state) {
		//get sounds
		buttonsounds = Resources.LoadAll("Sounds", typeof(AudioClip));
		audio.clip = (AudioClip)buttonsounds[Random.Range(0, buttonsounds.Length)];
		audio.Play();
		//set pressed texture
		renderer.material.mainTexture = pressed;

	}

	}
}
