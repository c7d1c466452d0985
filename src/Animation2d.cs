/*
 * Plays a sprite-sheet animation by offsetting and scaling the material's main texture each frame.
 * It steps through uvAnimationTileX × uvAnimationTileY cells at framesPerSecond, timed from the
 * first Update on an active object or from the last resetAnim call.
 */
using UnityEngine;

public class Animation2d : MonoBehaviour {
	
	public void Start () {
		myRenderer = renderer;
	}
	
	public void Update () {
		if(gameObject.activeSelf){
			if(firstRun){
				firstRun = false;
				firstTime = Time.time;
			}
			
			// Example: 25 columns, 1 row, 12 fps, 2.5 s elapsed gives index 30, which wraps to
			// cell 5.
			index = (int)((Time.time-firstTime)*framesPerSecond);
			index %= uvAnimationTileX*uvAnimationTileY;
			
			size = new Vector2(1.0f/uvAnimationTileX, 1.0f/uvAnimationTileY);
			
			uIndex = index % uvAnimationTileX;
        	vIndex = index / uvAnimationTileX;
			
			// Texture v runs upward, so row 0 sits at the top with y = 1 - size.y, and each later
			// row moves down by one cell height.
			Vector2 offset = new Vector2 (uIndex * size.x, 1.0f - size.y - vIndex * size.y);
			
			myRenderer.material.SetTextureOffset ("_MainTex", offset);
			myRenderer.material.SetTextureScale ("_MainTex", size);
		}
	}
	
	/// <summary>
	/// Re-applies the last computed cell through renderer directly, so it does not depend on Start
	/// having cached myRenderer.
	/// </summary>
	public void loadPlayerTexture(){
		Vector2 size = new Vector2(1.0f/uvAnimationTileX, 1.0f/uvAnimationTileY);
		Vector2 offset = new Vector2 (uIndex * size.x, 1.0f - size.y - vIndex * size.y);
		
		renderer.material.SetTextureOffset ("_MainTex", offset);
		renderer.material.SetTextureScale ("_MainTex", size);
	}
	
	public void resetAnim(){
		// The animation restarts at cell 0 on the next Update, unless firstRun is still true, in
		// which case Update overwrites firstTime anyway.
		firstTime = Time.time;
		animationDone = false;
	}		
	
	public int uvAnimationTileX = 25; //Here you can place the number of columns of your sheet.
	public int uvAnimationTileY = 1; //Here you can place the number of rows of your sheet.
	public float framesPerSecond = 12.0f; //Edit this for changing the animation speed
	public int uIndex;
	public int vIndex;
	public int index;
	public bool doOnce;
	public bool stop;
	public bool animationDone;
	private float firstTime;
	public bool firstRun = true;
	private Vector2 size;
	private Renderer myRenderer;
	
}
