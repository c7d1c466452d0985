/*
 * Only sizes and places its GUI texture: an inset of 20% of screen height and width at viewport x
 * 0.05, y 0.05, near the bottom-left corner.
 */
using UnityEngine;

[System.Serializable]
public class Mute_UnMute : MonoBehaviour
{
	public virtual void Start()
	{
		Rect inset = guiTexture.pixelInset;
		inset.height = Screen.height * 0.2f;
		guiTexture.pixelInset = inset;
		inset = guiTexture.pixelInset;
		inset.width = Screen.width * 0.2f;
		guiTexture.pixelInset = inset;
		Vector3 position = transform.position;
		position.y = 0.05f;
		transform.position = position;
		position = transform.position;
		position.x = 0.05f;
		transform.position = position;
	}

	public virtual void Main()
	{
	}
}
