/*
 * Pause-screen button whose release spawns the Pause_Button prefab under that name, keeps time
 * scale at zero and destroys the object named Pause_Screen. It then logs an error if the
 * GameController object has no GameController component. Touches call the same handlers as mouse
 * input, and OnMouseDown does nothing.
 */
using UnityEngine;

[System.Serializable]
public class Preview_Button : MonoBehaviour
{
	public GameObject newobject;

	public virtual void Start()
	{
		// The inset is 20% of the screen each way, placed at viewport x 0.72, y 0.75, the upper
		// right.
		Rect inset = guiTexture.pixelInset;
		inset.height = Screen.height * 0.2f;
		guiTexture.pixelInset = inset;
		inset = guiTexture.pixelInset;
		inset.width = Screen.width * 0.2f;
		guiTexture.pixelInset = inset;
		Vector3 position = transform.position;
		position.y = 0.75f;
		transform.position = position;
		position = transform.position;
		position.x = 0.72f;
		transform.position = position;
	}

	public virtual void OnMouseUp()
	{
		newobject = (GameObject)Instantiate(Resources.Load("Pause_Button") as GameObject);
		newobject.name = "Pause_Button";
		// Time stays frozen after the pause screen closes, until something else resets the scale.
		Time.timeScale = 0;
		Destroy(GameObject.Find("Pause_Screen"));

		if (GameObject.Find("GameController").GetComponent(typeof(GameController)) as GameController == null)
		{
			Debug.LogError("MISSING FROM GAME CONTROLLER BOARD, I can not show GUI");
		}
	}

	public virtual void OnMouseDown()
	{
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
