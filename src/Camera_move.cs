using UnityEngine;

[System.Serializable]
public class Camera_move : MonoBehaviour {
		//point camera on coords x , z
		
		[System.NonSerialized]
		static public float x_position;//center x
		[System.NonSerialized]
		static public float z_position;//center z
		
		
		private int speed;
	    


	public Camera_move () {
		speed = 7 ;
	}
	
	
	public void Update () {
		transform.position = Vector3.Lerp(transform.position , new Vector3(x_position , 4.8f , z_position) , (speed * Time.deltaTime));
	}
	

}
