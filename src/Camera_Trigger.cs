/*
 * Each frame, passes this object's local z position to ReScale on every UpDown found at Start;
 * UpDown objects created later are not included.
 */
using UnityEngine;

[System.Serializable]
public class Camera_Trigger : MonoBehaviour
{
	private UpDown[] objectList;
	private Transform myTransform;

	public virtual void Start()
	{
		CreateList();
		myTransform = transform;
	}

	public virtual void Update()
	{
		Send();
	}

	public virtual void CreateList()
	{
		objectList = (UpDown[])FindObjectsOfType(typeof(UpDown));
	}

	public virtual void Send()
	{
		foreach (UpDown ua in objectList)
			ua.ReScale(myTransform.localPosition.z);
	}

	public virtual void Main()
	{
	}
}
