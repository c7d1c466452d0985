/*
 * Moves the player forward at walkSpeed × externalSpeedModifier and sideways by way. The value of
 * way comes from arrow keys, from up to two screen touches, or from tilt, depending on controlType
 * read from the Controller object. Each 2 units gained on z reports one step to
 * GameController.addMeters. Pickups and zones scale externalSpeedModifier through paired decrease
 * and increase calls, so every multiply must later be matched by its divide. A chocolate boost
 * ends by itself after 5 seconds.
 */
using UnityEngine;

public class CharacterDriver : MonoBehaviour {
	
	public bool touchControll;
	public CharacterController charController;
	private float agility = 1.0f;
	private float way;
	public float walkSpeed=4;
	private Vector3 moveDirection;
	private Transform myTransform;
	private bool blink = false;
	private int index;
	private float startPosition;
	private float touchPosition; 
	private int touchCount; 
	private int fingerId;
	private Transform cacheCamera;
	
	private float smoothTime = 0.2f;
	private float yVelocity = 0.0f;
	
	private int screenSize;
	
	public bool left;
	public bool right;
    public Vector3 acceleration = Vector3.zero;
	
	public int touchEnabled;
	
	private GameController gameCTRL;
	
	public void Start(){
		
		gameCTRL = GameObject.Find("GameController").GetComponent(typeof(GameController)) as GameController;
		
		myTransform = transform;
		charController = (CharacterController)GetComponent(typeof(CharacterController));
		startPosition = myTransform.position.z;
		
		cacheCamera = Camera.mainCamera.transform;
		screenSize = Screen.width;
		// Half the screen width splits touches into a left zone and a right zone.
		screenSize /= 2;
		touchEnabled = ((Controller_script)GameObject.Find("Controller").GetComponent(typeof(Controller_script))).controlType;
		touchControll = true;
	}
	
	private float timer;
    private bool chocolateRush;
	public void Update(){
		
		// The countdown uses scaled time, and when it reaches zero it reverses the chocolate
		// multiplier once.
		if(chocolateRush){
			timer -= Time.deltaTime;
			if(timer <= 0){
				timer = 0;
				chocolateSpeedDecrease();
			}
		}

		// Example: startPosition 0 and z 2.1 report one step, and the next step is counted from
		// 2.1.
		if(myTransform.position.z-startPosition >= 2){
			startPosition = myTransform.position.z;
			gameCTRL.addMeters();
		}
		
		Vector3 position = myTransform.position;
		// The height is pinned at 1.39 every frame whatever the controller did.
		position.y = 1.39f;
		myTransform.position = position;
		
		// Press and release add and subtract agility symmetrically, so holding both arrows gives
		// way 0.
		if(Input.GetKeyDown("right")){
			way = way+agility;
			right = true;
		}
		if(Input.GetKeyDown("left")){
			way = way-agility;
			left = true;
		}
		if(Input.GetKeyUp("right")){
			way = way-agility;
			right = false;
		}
		if(Input.GetKeyUp("left")){
			way = way+agility;
			left = false;
		}
		
		if(touchEnabled == 1){
			int touches = Input.touchCount;

	        for (int j = 0; j < touches; j++){
	            Touch touch = Input.GetTouch(j);
	            // Only the first two touches are read, and the loop stops at the third.
	            if (touch.phase == TouchPhase.Began && j < 2){
	            	if (! (touch.position.x <= screenSize) && (right == false)){
			        	way = way+agility;
			        	right = true;
			        }
			    	if (! (touch.position.x >= screenSize) && (left == false)){
			        	way = way-agility;
			        	left = true;
			        }
	            }
	            if (touch.phase == TouchPhase.Ended && j < 2){
	            	// Releasing on the right side clears way when only right was held, or takes
	            	// back one step when left is also held. The left branches below mirror this.
	            	if(!(touch.position.x <= screenSize) && right && !left){
			        	way = 0;
			        	right = false;
			        	}
			    	if(!(touch.position.x <= screenSize) && right && left){
			        	way = way-agility;
			        	right = false;
			        }
			        if(!(touch.position.x >= screenSize) && left && !right){
			        	way = 0;
			        	left = false;
			        }
			        if(!(touch.position.x >= screenSize) && left && right){
			        	way = way+agility;
			        	left = false;
			        }
				} 
	            if(j >= 2){
	            	way = way +0;    
	            	break;       
	            }
	        }
    	}else if(touchEnabled == 2){
    		// Tilt past ±0.08 sets way to ±1 and overrides any keyboard value set above.
    		if (Input.acceleration.y > 0.08f){
	        	way = 1;
	        	right = true;
	        	left = false;
	        }else if (Input.acceleration.y < -0.08f){
	        	way = -1;
	        	right = false;
	        	left = true;
	        }else{
	        	way = 0;
	        	right = false;
	        	left = false;
	        }
    	}
    	
		// Example: way 1, walkSpeed 4, modifier 1 and deltaTime 0.02 move 0.08 units both sideways
		// and forward.
		moveDirection = new Vector3 (way*walkSpeed*externalSpeedModifier*Time.deltaTime, 0, 1*walkSpeed*externalSpeedModifier*Time.deltaTime);
		
		// The local direction is turned into world space before Move.
		moveDirection = transform.TransformDirection(moveDirection);
		
		charController.Move(moveDirection);
	}
	
	public void OnControllerColliderHit (ControllerColliderHit hit) { }
	
	public void increseSpeed(){
		// The speed grows by 1% while at or below 11, so it can end slightly above 11, for example
		// 10.95 to 11.06.
		if(walkSpeed <= 11){
			walkSpeed = walkSpeed + walkSpeed*0.01f;
		}
	}
	
	/// <summary>
	/// This value is a product of all active effects. For example, glue (÷5) and chocolate (×1.7)
	/// together give 0.34.
	/// </summary>
	private float externalSpeedModifier = 1;
	
	public void glueSpeedDecrease(){
		externalSpeedModifier /= 5f;
	}
	
	public void glueSpeedIncrease(){
		externalSpeedModifier *= 5f;
	}
	
	public void chocolateSpeedDecrease(){
		externalSpeedModifier /= 1.7f;
		chocolateRush = false;
	}
	
	public void chocolateSpeedIncrease(){
		// A repeated pickup only refreshes the 5-second timer and does not stack the multiplier.
		if(chocolateRush == false){
			chocolateRush = true;
			externalSpeedModifier *= 1.7f;
		}
		timer = 5f;
	}
	
	public void loudspeakerSpeedDecrease(){
		externalSpeedModifier /= 2f;
	}
	
	public void loudspeakerSpeedIncrease(){
		externalSpeedModifier *= 2f;
	}
}
