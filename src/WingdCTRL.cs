/*
 * Spins this object around its up axis at speed degrees per second.
 */
using UnityEngine;

public class WingdCTRL : MonoBehaviour {
    public float speed;
	
	public void Start () {
	
	}
	
	public void Update () {
		transform.Rotate(Vector3.up * Time.deltaTime * speed);
	}
}
