/*
 * Lays obstacles down the road ahead of the player. Start links this operator to the DataBase on
 * the same object and begins at the object's own z. ReciveNwObject places each obstacle at nextZ
 * and then moves nextZ past it.
 */
using UnityEngine;

public class TerrainOperator : MonoBehaviour {
	
	public float distance = 60;
	public float roadWidth = 16;
	public float gap = 4;
	public float nextZ;
	
	private DataBase dataBase;
	private Transform player;
	
	public void Start () {
		dataBase = GetComponent(typeof(DataBase)) as DataBase;
		dataBase.@operator = this;
		player = GameObject.Find("Player").transform;
		nextZ = transform.position.z;
	}
	
	public void Update () {
		// This loop ends only if RandomObstacle leads to ReciveNwObject, which is the only place
		// nextZ grows.
		while(nextZ < player.position.z + distance)
			dataBase.RandomObstacle(0);
	}
	
	public void ReciveNwObject (string path, float x, float z) {
		GameObject obstacle = Resources.Load(path, typeof(GameObject)) as GameObject;
		// Keeps the obstacle on the road: with roadWidth 16 and width 4, side is 6, so x is chosen
		// between -6 and 6.
		float side = roadWidth / 2 - x / 2;
		Instantiate(obstacle, new Vector3(Random.Range(-side, side), 0, nextZ), Quaternion.identity);
		nextZ += z + gap;
	}
}
