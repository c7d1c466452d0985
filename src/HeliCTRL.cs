/*
 * While the player's remainingTime is nonzero, eases this object toward the player. On z it aims
 * remainingTime units behind the player, and on x it aims at the player's x, turning
 * HelicopterTexture to face the player. A larger remainingTime makes both lerp fractions smaller,
 * so the chase tightens as the time runs down.
 */
using UnityEngine;

public class HeliCTRL : MonoBehaviour {
	
	private Transform fallow;
	private float speed = 3;
	
	private Transform myTransform;
	private Transform texTransform;
	
	private HealthPlayer playerHealth;
	
	public float rotationSpeed=10;
	public float remainingTime;
	public float on;
	public float distance;
	
	public void Start () {
		myTransform = transform;
		fallow = GameObject.Find("Player").transform;
		playerHealth = (HealthPlayer)GameObject.Find("Player").GetComponent(typeof(HealthPlayer));
		texTransform = GameObject.Find("HelicopterTexture").transform;
	}
	
	public void Update () {
		if(playerHealth.remainingTime != 0){
			Vector3 positionZ = myTransform.position;
			// Example: remainingTime 2, speed 3 and deltaTime 0.02 give a fraction of 0.06 / 2.4 =
			// 0.025 toward playerZ - 2.
			positionZ.z = Mathf.Lerp(myTransform.position.z, fallow.position.z-playerHealth.remainingTime/1f, speed*Time.deltaTime/(playerHealth.remainingTime+0.4f));
			myTransform.position = positionZ;
			Vector3 positionX = myTransform.position;
			// The x axis uses twice the remainingTime in its divisor, so it closes more slowly
			// than z.
			positionX.x = Mathf.Lerp(myTransform.position.x, fallow.position.x, speed*Time.deltaTime/(playerHealth.remainingTime*2f+0.4f));
			myTransform.position = positionX;
			
			texTransform.Rotate(new Vector3(0, 1, 0),Time.deltaTime);
			
			// Atan of the x offset over the z gap is in radians and is scaled to degrees, then
			// subtracted from 90 to set the yaw.
			float atan = 90f - Mathf.Atan((myTransform.position.x-fallow.position.x)/(fallow.position.z-myTransform.position.z))*57.29578f;
					
			Vector3 angles = texTransform.eulerAngles;
			angles.y = atan;
			texTransform.eulerAngles = angles; 
		}		
	}
}
