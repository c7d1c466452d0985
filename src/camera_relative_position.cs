/*
 * On a release that began on this object, sets the shared camera target, which Camera_move eases
 * toward; x and z are scaled, e.g. x = 1 gives x_position 10.5.
 */
using UnityEngine;

[System.Serializable]
public class Camera_relative_position : MonoBehaviour {


	public float x;
	public float z;


	private Camera_move CameraObject;
	private bool  IsOn;


	

	
	public void Start () {
		CameraObject = (Camera_move)GameObject.Find("Camera").GetComponent(typeof(Camera_move));
	}

	//center of the screen is 0,0
	public void OnMouseUp () {
		if (IsOn) {
				Camera_move.x_position = x * 10.5f;
				Camera_move.z_position = z * 5.8f;
			
			IsOn = false ;
		}
		
	}
	
	public void OnMouseExit () {
		IsOn = false ;
	}
	
	public void OnMouseDown () {
		IsOn = true ;
	}



}
