/*
 * Toggles a hint overlay for the current level from a GUI texture button that Start sizes and
 * places on screen. Touches are routed through the same OnMouseDown and OnMouseUp handlers as
 * mouse clicks, which swap between the pressed and normal textures. A release destroys an existing
 * object named Hint, or else creates one from the Hint resource and shows the texture for the
 * loaded level.
 */
using UnityEngine;

[System.Serializable]
public class Help_Button : MonoBehaviour
{
	public GameObject newobject;

	public virtual void Start()
	{
		// Rect and Vector3 are structs, so each is copied, edited and assigned back; the result is
		// 20% of the screen each way at viewport x 0.05, y 0.28.
		Rect inset = guiTexture.pixelInset;
		inset.height = Screen.height * 0.2f;
		guiTexture.pixelInset = inset;
		inset = guiTexture.pixelInset;
		inset.width = Screen.width * 0.2f;
		guiTexture.pixelInset = inset;
		Vector3 position = transform.position;
		position.y = 0.28f;
		transform.position = position;
		position = transform.position;
		position.x = 0.05f;
		transform.position = position;
	}

	public virtual void OnMouseDown()
	{
		guiTexture.texture = Resources.Load("PauseEndLevel/Pause_Graphics/Help_Button_Pressed") as Texture;
	}

	public virtual void OnMouseUp()
	{
		guiTexture.texture = Resources.Load("PauseEndLevel/Pause_Graphics/Help_Button") as Texture;

		// The name lookup makes the button a toggle, and the rename below lets the next release
		// find the copy.
		if (GameObject.Find("Hint") != null)
		{
			Destroy(GameObject.Find("Hint"));
		}
		else
		{
			newobject = (GameObject)Instantiate(Resources.Load("Hint") as GameObject);
			newobject.name = "Hint";

			// For example, level index 3 loads Hints/Hint3.
			newobject.guiTexture.texture = Resources.Load("Hints/Hint" + Application.loadedLevel) as Texture;
		}
	}

	public virtual void Update()
	{
		// Check if there are any touches
		if (Input.touchCount > 0)
		{
			if (Input.GetTouch(0).phase == TouchPhase.Began)
			{
				// If the touch on screen hit an object
				if (guiTexture.HitTest(Input.GetTouch(0).position))
				{
					// Do the actions
					OnMouseDown();
				}
			}

			if (Input.GetTouch(0).phase == TouchPhase.Ended)
			{
				// If the touch on screen hit an object
				if (guiTexture.HitTest(Input.GetTouch(0).position))
				{
					// Do the actions
					OnMouseUp();
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
