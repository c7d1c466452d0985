/*
 * Each frame, picks the player's texture from CharacterDriver's left and right flags. Right alone
 * shows Hero_right_up, left alone shows Hero_left_up, and both or neither show Hero_up. Start
 * loads the three textures, sets the local height to 1 and finds CharacterDriver on the same
 * object.
 */
using UnityEngine;

public class animationMove : MonoBehaviour {
	
	private int state;
	private Transform myTransform;
	private Renderer mainTexture;
	private bool right;
	private bool left;
	
	private CharacterDriver playerCTRL;
	
	private Texture up;
	private Texture rightUp;
	private Texture leftUp;
	
	public bool touchControll;

	private int touchCount;
	private int screenSize;
	
	public void Start () {
		touchControll = true;
		myTransform = transform;
		
		mainTexture = this.renderer as Renderer;
		up = Resources.Load("PlayerTexture/Hero_up") as Texture;
		rightUp = Resources.Load("PlayerTexture/Hero_right_up") as Texture;
		leftUp = Resources.Load("PlayerTexture/Hero_left_up") as Texture;
		
		int position = 1;
		Vector3 localPosition = myTransform.localPosition;
		localPosition.y = position;
		myTransform.localPosition = localPosition;
		
		// CharacterDriver must sit on this same object, or Update cannot read the flags.
		playerCTRL = myTransform.GetComponent(typeof(CharacterDriver)) as CharacterDriver;
		
		screenSize = Screen.currentResolution.width;
		screenSize /= 2;
	}
		
	public void Update () {	
		right = playerCTRL.right;
		left = playerCTRL.left;
		
		if(right && !left){
			mainTexture.material.mainTexture = rightUp;
		}
		
		if(!right && left){
			mainTexture.material.mainTexture = leftUp;
		}
		
		// && binds tighter than ||, so this reads as (right && left) || (!right && !left).
		if(right && left || !right && !left){
			mainTexture.material.mainTexture = up;
		}
	}
}
