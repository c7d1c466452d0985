/*
 * Restart button: a release resumes time, plays a random clip from Resources/Sounds on a new
 * object that survives the level load, and reloads the current level. A press swaps in the pressed
 * texture, and touches call the same handlers.
 */
using UnityEngine;

[System.Serializable]
public class Restart_Level_Script : MonoBehaviour
{
	public GameObject newobject;
	public object[] buttonsounds;

	public virtual void OnMouseUp()
	{
		// Time scale persists across level loads, so it is reset to 1 in case the pause flow set
		// it to zero.
		Time.timeScale = 1;
		buttonsounds = Resources.LoadAll("Sounds", typeof(AudioClip));
		newobject = new GameObject("Button_Sound");
		newobject.AddComponent("AudioSource");
		// The integer Random.Range excludes its upper bound, so any index from 0 to Length - 1 can
		// be picked.
		newobject.audio.clip = (AudioClip)buttonsounds[Random.Range(0, buttonsounds.Length)];
		newobject.audio.Play();
		// The object is kept through the reload and destroyed once the clip's length in seconds
		// has passed, so the sound is not cut off.
		DontDestroyOnLoad(newobject);
		Destroy(newobject, newobject.audio.clip.length);
		Application.LoadLevel(Application.loadedLevel);
	}

	public virtual void Start()
	{
		Rect inset = guiTexture.pixelInset;
		inset.height = Screen.height * 0.2f;
		guiTexture.pixelInset = inset;
		inset = guiTexture.pixelInset;
		inset.width = Screen.width * 0.2f;
		guiTexture.pixelInset = inset;
		Vector3 position = transform.position;
		position.y = 0.52f;
		transform.position = position;
		position = transform.position;
		position.x = 0.05f;
		transform.position = position;
	}

	public virtual void OnMouseDown()
	{
		guiTexture.texture = Resources.Load("PauseEndLevel/Restart_Button_Pressed") as Texture;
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
