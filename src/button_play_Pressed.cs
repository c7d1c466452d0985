/*
 * Acts only on a release that stays inside the button: pressing sets state and leaving clears it.
 * A completed click plays a random sound, raises the controller's game start counter, refreshes
 * its achievement quantity and shows the loading overlay.
 */
using UnityEngine;

[System.Serializable]
public class Button_Play_Pressed : MonoBehaviour {

	private Texture plain;
	private Texture pressed;
	private bool state;

	public object[] buttonsounds ;



	public void Start () {
		gameObject.AddComponent("AudioSource");
		plain= Resources.Load("Button_Play_Pressed") as Texture ;
		pressed= Resources.Load("Button_Play") as Texture ;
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
	
	// False when the pointer left after pressing, since OnMouseExit has already cleared state and
	// restored the texture.
	if(state)
	{

		//get sounds
		buttonsounds = Resources.LoadAll("Sounds", typeof(AudioClip));
		audio.clip = (AudioClip)buttonsounds[Random.Range(0, buttonsounds.Length)];
		audio.Play();

		
		((Controller_script)GameObject.Find("Controller").GetComponent(typeof(Controller_script))).gameStarterCounter ++;
		((Controller_script)GameObject.Find("Controller").GetComponent(typeof(Controller_script))).replaceAchievementQty();

		//set pressed texture
		renderer.material.mainTexture = pressed;

		(((Loading)GameObject.Find("PleaseWait").GetComponent(typeof(Loading)))).enabled=true;
		// The renderer of the same PleaseWait object is enabled separately from its Loading
		// script.
		GameObject.Find("PleaseWait").renderer.enabled=true;
	}

	}
}
