/*
 * After all Update movement, moves the camera to 2.5 units ahead of the object named Player on z,
 * leaving x and y unchanged. Setting isFallow to false freezes the camera.
 */
using UnityEngine;

public class CameraCTRL : MonoBehaviour {
	
	public bool isFallow = true;
	
	private Transform fallowObject;
	private Transform myTransform;
	private int speed;
	private float xPlayer;
	private float zPlayer;
	private float xPrevious;
	private float zPrevious;
	
	public void Start () 
	{
		myTransform = transform;
		// An object named Player must exist when Start runs.
		fallowObject = GameObject.Find("Player").transform;
		speed = (int)((CharacterDriver)GameObject.FindWithTag("Player").GetComponent(typeof(CharacterDriver))).walkSpeed;
	}
	
	public void  LateUpdate () 
	{
		if (!isFallow)
			return;
		Vector3 position = myTransform.position;
		position.z = fallowObject.position.z+2.5f;
		myTransform.position = position;
	}
    private float lastPos;
}
