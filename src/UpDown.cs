/*
 * Shows the object at full height only while a given z is within range of its own z.
 */
using UnityEngine;

public class UpDown : MonoBehaviour {
	
	public float range = 3;
	
	public void ReScale (float z) {
		Vector3 scale = transform.localScale;
		if(Mathf.Abs(z - transform.position.z) <= range)
			scale.y = 1;
		else
			scale.y = 0;
		transform.localScale = scale;
	}
}
