/*
 * Plays the assigned camera animation on request and starts the game through StartGame on the
 * GameController object.
 */
using UnityEngine;

public class startAnimactionCRTL : MonoBehaviour {
	
	public Animation animationForCamera;
	
	public void startAnimationCamera () {
		animationForCamera.Play();
	}
	
	/// <summary>
	/// This requires an object named GameController that carries a GameController component.
	/// </summary>
	public void startGameGUI(){
			((GameController)GameObject.Find("GameController").GetComponent(typeof(GameController))).StartGame();
	}
	
	public void runCamera(){
		
	}
}
