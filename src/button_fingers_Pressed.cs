using UnityEngine;

[System.Serializable]
public class Button_Fingers_Pressed : MonoBehaviour {

	private Texture plain;
	private Texture pressed;
	private bool state;
	private Controller_script gameCTRL;

	public object[] buttonsounds ;



	public void Start () {

		gameObject.AddComponent("AudioSource");
		pressed = Resources.Load("ipad_horiz_pressed") as Texture ;
		plain = Resources.Load("ipad_horiz") as Texture ;

	}
	
	
	public void OnMouseDown () {

		//set pressed texture
		renderer.material.mainTexture = pressed;

		//check if finger exited the button area
		state = true;
		
	}
	
	public void OnMouseExit () {

		if( ((Controller_script)GameObject.Find("Controller").GetComponent(typeof(Controller_script))).controlType != 1) renderer.material.mainTexture = plain;

		//check if finger exited the button area
		state = false;
		
	}
	
	
	
	public void OnMouseUp () {
	
	if( state == true ) {
	//select a fingers scheme
	((Controller_script)GameObject.Find("Controller").GetComponent(typeof(Controller_script))).controlType = 1 ;
		//get sounds
		buttonsounds = Resources.LoadAll("Sounds", typeof(AudioClip));
		audio.clip = (AudioClip)buttonsounds[Random.Range(0, buttonsounds.Length)];
		audio.Play();

		
		//set pressed texture
		renderer.material.mainTexture = pressed;

		(((Button_Acel_Pressed)GameObject.Find("Button_Acel").GetComponent(typeof(Button_Acel_Pressed)))).resetMe();
	PlayerPrefs.SetInt("controlType" , 1);

	}
	}
	
	public void setMe () {
		//set pressed texture
		renderer.material.mainTexture = pressed;
		
	}
	public void resetMe () {
		//set plain texture
		renderer.material.mainTexture = plain;
		
	}

}
