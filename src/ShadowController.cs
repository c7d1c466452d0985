/*
 * Hides or shows the object by turning its renderer off or on.
 */
using UnityEngine;

public class ShadowController : MonoBehaviour {
	
	public void hide () {
		renderer.enabled = false;
	}
	
	public void show () {
		renderer.enabled = true;
	}
}
