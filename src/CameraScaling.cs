/*
 * Sizes the main orthographic camera as screen height over width, times 8.75.
 */
using UnityEngine;

[System.Serializable]
public class CameraScaling : MonoBehaviour
{
	public virtual void Start()
	{
		Camera.mainCamera.orthographicSize = Screen.height * 1f / Screen.width * 8.75f;
	}

	public virtual void Main()
	{
	}
}
