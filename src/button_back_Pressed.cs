/*
 * Swaps a button's texture while it is held and plays a random click sound. Pressing shows the
 * texture loaded from the "_Pressed" resource for the chosen side, and releasing or leaving the
 * button restores the other one. The four public flags pick the side; if several are set, each
 * assignment still runs and the left one is applied last.
 */
using UnityEngine;

[System.Serializable]
public class Button_Back_Pressed : MonoBehaviour {

	public bool top;
	public bool bot;
	public bool right;
	public bool left;
	
	private Texture plaintop;
	private Texture pressedtop;
	private Texture plainbot;
	private Texture pressedbot;
	private Texture plainright;
	private Texture pressedright;
	private Texture plainleft;
	private Texture pressedleft;

	public object[] buttonsounds ;



	public void Start () {
		// Adds the AudioSource that the audio property uses in OnMouseDown, so Start must have run
		// before the first click.
		gameObject.AddComponent("AudioSource");
		plaintop= Resources.Load("Button_Back_Top_Pressed") as Texture ;
		pressedtop= Resources.Load("Button_Back_Top") as Texture ;
		
		plainbot= Resources.Load("Button_Back_Bot_Pressed") as Texture ;
		pressedbot= Resources.Load("Button_Back_Bot") as Texture ;
		
		plainright= Resources.Load("Button_Back_Right_Pressed") as Texture ;
		pressedright= Resources.Load("Button_Back_Right") as Texture ;
		
		plainleft= Resources.Load("Button_Back_Left_Pressed") as Texture ;
		pressedleft= Resources.Load("Button_Back_Left") as Texture ;
		
	}
	
	
	public void OnMouseDown () {
		//get sounds
		buttonsounds = Resources.LoadAll("Sounds", typeof(AudioClip));
		// Random.Range with int arguments excludes the upper bound, so the index is 0 to Length
		// minus 1; the Sounds folder is reloaded on every press.
		audio.clip = (AudioClip)buttonsounds[Random.Range(0, buttonsounds.Length)];
		audio.Play();

		
		//set plain texture
		if(top == true) renderer.material.mainTexture = plaintop;
		if(bot == true) renderer.material.mainTexture = plainbot;
		if(right == true) renderer.material.mainTexture = plainright;
		if(left == true) renderer.material.mainTexture = plainleft;
	}
	
	public void OnMouseExit () {
		if(top == true) renderer.material.mainTexture = pressedtop;
		if(bot == true) renderer.material.mainTexture = pressedbot;
		if(right == true) renderer.material.mainTexture = pressedright;
		if(left == true) renderer.material.mainTexture = pressedleft;
	}
	
	
	
	public void OnMouseUp () {
		
		//set pressed texture
		if(top == true) renderer.material.mainTexture = pressedtop;
		if(bot == true) renderer.material.mainTexture = pressedbot;
		if(right == true) renderer.material.mainTexture = pressedright;
		if(left == true) renderer.material.mainTexture = pressedleft;
	}
}
