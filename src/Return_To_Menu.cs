/*
 * Acts as a GUI button that returns to the menu scene. Start adds an AudioSource, sizes the button
 * to 20% of the screen and places it at viewport x 0.05, y 0.28. On release it restores timeScale,
 * plays a random clip from Resources/Sounds and loads "menu". Update forwards the first touch to
 * the same handlers when it hits the texture.
 */
using UnityEngine;

public class Return_To_Menu : MonoBehaviour {
	
	public void Start () {
		
		// The audio property used in OnMouseUp needs this source.
		gameObject.AddComponent("AudioSource");
		
		float pheight = Screen.height*0.2f;
        Rect rheight = guiTexture.pixelInset;
        rheight.height = pheight;
        guiTexture.pixelInset = rheight;
		
		float pwith = Screen.width*0.2f;
        Rect rwith = guiTexture.pixelInset;
        rwith.width = pwith;
        guiTexture.pixelInset = rwith;
		
		float pY = 0.28f;
		Vector3 transformY = transform.position;
		transformY.y = pY;
		transform.position = transformY;
		
		float px = 0.05f;
		Vector3 transformX = transform.position;
		transformX.x = px;
		transform.position = transformX;
		
		
	}
	
	public void OnMouseUp(){
		
		// timeScale carries over across scene loads, so it is reset here; otherwise the menu would
		// open paused.
		Time.timeScale = 1;
		
		buttonsounds = Resources.LoadAll("Sounds",typeof(AudioClip));
		// The index is always in range because the int overload of Random.Range excludes the
		// length, but the folder must contain at least one clip.
		audio.clip = buttonsounds[Random.Range(0,buttonsounds.Length)] as AudioClip;
		audio.Play();
		
		Application.LoadLevel("menu");
	}
	
	public void OnMouseDown(){
        // Pressing swaps in the pressed-state image.
        guiTexture.texture = Resources.Load("PauseEndLevel/Level_List_Pressed") as Texture;
    }
	
	public void Update(){
        if (Input.touchCount > 0) {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
                if (guiTexture.HitTest(Input.GetTouch(0).position))
                    OnMouseDown();
            if (Input.GetTouch(0).phase == TouchPhase.Ended)
                if (guiTexture.HitTest(Input.GetTouch(0).position))
                    OnMouseUp();
        }
	}
	
	public object[] buttonsounds;
}
