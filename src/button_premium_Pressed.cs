/*
 * Only swaps textures: pressing shows the texture from the "_Pressed" resource, and releasing or
 * leaving shows the other; no sound or action follows.
 */
using UnityEngine;

[System.Serializable]
public class Button_Premium_Pressed : MonoBehaviour {

	private Texture plain;
	private Texture pressed;

	public void Start () {
		plain= Resources.Load("Button_Premium_Pressed") as Texture ;
		pressed= Resources.Load("Button_Premium") as Texture ;
	}
	
	
	public void OnMouseDown () {
		//set plain texture
		renderer.material.mainTexture = plain;
		
	}
	
	public void OnMouseExit () {
		renderer.material.mainTexture = pressed;
	}
	
	
	
	public void OnMouseUp () {
	
	//set pressed texture
	renderer.material.mainTexture = pressed;

	}
}
