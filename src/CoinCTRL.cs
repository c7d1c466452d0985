/*
 * When Player enters, this plays a random coin clip at a random pitch, slows the Animation2d to 9
 * fps, plays the animation and hides the shadow. KillMe moves the parent 10 units back on z, adds
 * coinValue to GameController and shows the shadow again.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class CoinCTRL : MonoBehaviour {
	
	private Transform myTransform;
	private GameController gameCTRL;
	
	public int coinValue = 1;
	
	private ShadowController shadow;
	
	public object[] mycoinsounds;
	
	public void Start () {
		gameObject.AddComponent("AudioSource");		
		gameCTRL = GameObject.Find("GameController").GetComponent(typeof(GameController)) as GameController;
		shadow = transform.GetComponentInChildren(typeof(ShadowController)) as ShadowController;
		myTransform = transform;
	}
	
	public float baseFootAudioVolume = 1.0f;
	public float soundEffectPitchRandomness = 0.3f;
	
	public void OnTriggerEnter(Collider other){
		if(other.name == "Player"){
			// Clips are reloaded from Resources on each pickup. Random.Range with int arguments
			// excludes its upper bound, so the index stays in range as long as the folder holds at
			// least one clip.
			mycoinsounds = Resources.LoadAll("Coin/Sounds/Coins",typeof(AudioClip));

			audio.clip = mycoinsounds[Random.Range(0,mycoinsounds.Length)] as AudioClip;
			// With the default 0.3, the pitch falls between 0.7 and 1.3.
			audio.pitch = Random.Range(1.0f - soundEffectPitchRandomness, 1.0f + soundEffectPitchRandomness);	
			audio.Play();
			
			((Animation2d)transform.GetComponent(typeof(Animation2d))).framesPerSecond = 9;
			
			animation.Play();
			shadow.hide();
		}
	}	
	
	public void KillMe(){
		Vector3 position = myTransform.parent.position;
		position.z = myTransform.parent.position.z - 10;
		myTransform.parent.position = position;
		gameCTRL.addCoins(coinValue);
		shadow.show();
	}
}
