/*
 * Acts as a GUI resume button. On release it spawns a new Pause_Button from Resources, sets
 * timeScale back to 1 and destroys Pause_Screen. Start sizes it to 30% of the screen and places it
 * at viewport x 0.72, y 0. Update forwards the first touch to the mouse handlers when it hits the
 * texture.
 */
using UnityEngine;

public class Return_To_Level : MonoBehaviour {
	
	public GameObject newobject;
	
	public void OnMouseUp(){
		newobject = (GameObject) Instantiate (Resources.Load ("Pause_Button") as GameObject);
        // Instantiate appends "(Clone)" to the name, so the name is reset to let GameObject.Find
        // locate it later.
        newobject.name = "Pause_Button"; 
		Time.timeScale = 1;
		Destroy(GameObject.Find("Pause_Screen"));
	}
	
	public void Start () {
		float pheight = Screen.height*0.3f;
        // Rect is a struct, so it is copied, changed and assigned back for the inset to update.
        Rect rheight = guiTexture.pixelInset;
        rheight.height = pheight;
        guiTexture.pixelInset = rheight;
		
		float pwith = Screen.width*0.3f;
        Rect rwith = guiTexture.pixelInset;
        rwith.width = pwith;
        guiTexture.pixelInset = rwith;
		
		// A GUITexture's position is in viewport units from 0 to 1.
		float pY = 0;
		Vector3 transformY = transform.position;
		transformY.y = pY;
		transform.position = transformY;
		
		float px = 0.72f;
		Vector3 transformX = transform.position;
		transformX.x = px;
		transform.position = transformX;
		
	}
	
	public void OnMouseDown(){
        guiTexture.texture = Resources.Load("PauseEndLevel/Play_Button_Pressed") as Texture;
    }
	
	public void Update(){
        if (Input.touchCount > 0) {
            // Only the first touch is checked, for press on Began and release on Ended.
            if (Input.GetTouch(0).phase == TouchPhase.Began)
                if (guiTexture.HitTest(Input.GetTouch(0).position))
                    OnMouseDown();
            if (Input.GetTouch(0).phase == TouchPhase.Ended)
                if (guiTexture.HitTest(Input.GetTouch(0).position))
                    OnMouseUp();
        }
	}
}
