/*
 * Clicking this object loads the scene whose build index is lvl.
 */
using UnityEngine;

public class Load_lvl : MonoBehaviour {

    public int lvl = 0;
	
	public virtual void OnMouseUp () {
	    Application.LoadLevel(lvl);
	}
}
