/*
 * Plays a timed loading animation by stepping the renderer's texture through eleven frames, then
 * opens the "game" scene. FixedUpdate advances the shared loadValue counter, and Update reads it
 * every frame to pick the texture.
 */
using UnityEngine;

public class Loading : MonoBehaviour {
	
	public Texture2D LoadTex1;
    public Texture2D LoadTex2;
	public Texture2D LoadTex3;
	public Texture2D LoadTex4;
	public Texture2D LoadTex5;
	public Texture2D LoadTex6;
	public Texture2D LoadTex7;
	public Texture2D LoadTex8;
	public Texture2D LoadTex9;
	public Texture2D LoadTex10;
	public Texture2D LoadTex11;
	/// <summary>
	/// Current frame, from 1 to 11. FixedUpdate raises it and Update maps it to LoadTex1 to
	/// LoadTex11.
	/// </summary>
	public int loadValue = 1;
	public float loadTime = 0;
	
	// Use this for initialization
	public virtual void Start () {
	        
	}
	
	public virtual void FixedUpdate () {
        // Each fixed step adds 0.2, so roughly fifteen steps pass before the frame advances.
        loadTime += 0.2f;
        if(loadTime >= 3){
            loadValue ++;
            loadTime = 0;
        }
	}	

    public virtual void Update(){
	    int i = loadValue;
	    switch (i) {
	        case(1):
		        renderer.material.mainTexture = LoadTex1;     				
	            break;
	        case(2):
	        	renderer.material.mainTexture = LoadTex2; 							
	            break;
	        case(3):
	        	renderer.material.mainTexture = LoadTex3; 							
        	    break;
            case (4):
		        renderer.material.mainTexture = LoadTex4;     				
	            break;
	        case(5):
	        	renderer.material.mainTexture = LoadTex5; 							
	            break;
	        case(6):
	        	renderer.material.mainTexture = LoadTex6; 							
        	    break;
            case (7):
		        renderer.material.mainTexture = LoadTex7;     				
	            break;
	        case(8):
	        	renderer.material.mainTexture = LoadTex8; 							
	            break;
	        case(9):
	        	renderer.material.mainTexture = LoadTex9; 							
        	    break;
            case (10):
		        renderer.material.mainTexture = LoadTex10;     				
	            break;
	        case(11):
	        	renderer.material.mainTexture = LoadTex11; 							
	            // Frame 11 shows the last texture and requests the "game" scene. Values above 11
	            // match no case and change nothing.
	            Application.LoadLevel("game");							
            break;
        }
	}
}
