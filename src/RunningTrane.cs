/*
 * Moves this object along x at a speed that grows as the player's health drops, wrapping it
 * between -20 and 20.
 */
using UnityEngine;

[System.Serializable]
public class RunningTrane : MonoBehaviour {

	Transform myTransform;

	HealthPlayer playerTime;

	float incrementor = 1.0f;

	public float diff;

	public float direction = 1.0f;

	// Use this for initialization
	public virtual void Start () {
		playerTime = (HealthPlayer)GameObject.Find("Player").GetComponent(typeof(HealthPlayer));
		myTransform = transform;
	}

	public virtual void Update () {
		// With a health ratio of 1, sqrt(1.01) is about 1.005, giving a factor of about 0.98 +
		// diff. With a ratio of 0, sqrt(0.01) = 0.1, giving 4.6 + diff.
		incrementor = 5.0f - 4.0f * Mathf.Sqrt (playerTime.health / playerTime.maxHealth + 0.01f)+ diff ;

		if(3*Time.deltaTime * incrementor * direction <= 100)
		{
			Vector3 position = myTransform.position;
			position.x += 3*Time.deltaTime * incrementor * direction;
			myTransform.position = position;
			if(myTransform.position.x > (20))
			{
				position = myTransform.position;
				position.x = -20;
				myTransform.position = position;
			}
			if(myTransform.position.x < (-20))
			{
				position = myTransform.position;
				position.x = 20;
				myTransform.position = position;
			}
		}
	}
}
