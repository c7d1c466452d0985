/*
 * A pause button that, on release, spawns the Pause_Screen prefab, sets time scale to zero and
 * destroys the object named Pause_Button. The readyToOpen flag is set by a press and cleared when
 * the pointer leaves, so a release opens the pause screen only if the press began on the button.
 * The home button or the Escape key set the flag and open it directly, and touches reuse the mouse
 * handlers.
 */
using UnityEngine;

[System.Serializable]
public class Pause_Start : MonoBehaviour
{
	public GameObject newobject;
	private bool readyToOpen;

	public virtual void OnMouseUp()
	{
		if (readyToOpen)
		{
			newobject = (GameObject)Instantiate(Resources.Load("Pause_Screen") as GameObject);
			newobject.name = "Pause_Screen";
			Time.timeScale = 0;
			guiTexture.texture = Resources.Load("PauseEndLevel/Pause_Button") as Texture;
			// Pause_Button is the name Preview_Button gives to the copy it spawns.
			Destroy(GameObject.Find("Pause_Button"));
		}
	}

	public virtual void OnMouseDown()
	{
		readyToOpen = true;
		guiTexture.texture = Resources.Load("PauseEndLevel/Pause_Button_Pressed") as Texture;
	}

	public virtual void OnMouseExit()
	{
		readyToOpen = false;
		guiTexture.texture = Resources.Load("PauseEndLevel/Pause_Button") as Texture;
	}

	public virtual void Start()
	{
		// The inset is 15% of the screen each way, at viewport x 0, y 0.825, the top-left area.
		Rect inset = guiTexture.pixelInset;
		inset.height = Screen.height * 0.15f;
		guiTexture.pixelInset = inset;
		inset = guiTexture.pixelInset;
		inset.width = Screen.width * 0.15f;
		guiTexture.pixelInset = inset;
		Vector3 position = transform.position;
		position.y = 0.825f;
		transform.position = position;
		position = transform.position;
		position.x = 0;
		transform.position = position;
	}

	public virtual void Update()
	{
		// GetButton stays true while the button is held, unlike GetKeyDown.
		if (Input.GetButton("home") || Input.GetKeyDown(KeyCode.Escape))
		{
			readyToOpen = true;
			OnMouseUp();
		}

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
