/*
 * Handles one pin of a sound volume bar. A click stores prog as the controller's sound level,
 * makes the "Sound" object play at that volume, and then redraws the icon and the five pins. Start
 * looks up the textures and the sibling components by scene name. Starter has to run before any
 * click or Reload, because it alone sets controller.
 */
using UnityEngine;

public class Pin_Sound_Control : MonoBehaviour {
    public float prog;
    private Controller_script controller;

	
	private Texture ON;
	private Texture OFF;
	
	private Pin_Sound_Control pin1; 
	private Pin_Sound_Control pin2; 
	private Pin_Sound_Control pin3;	
	private Pin_Sound_Control pin4;
	private Pin_Sound_Control pin5;
	private Sound_Icon pin0;
	
	// Use this for initialization
	public virtual void Start () {
		ON = Resources.Load("Pin") as Texture;
		OFF = Resources.Load("Pin Empty") as Texture;		
		pin0 = (Sound_Icon)GameObject.Find("Sound_Icon").GetComponent(typeof(Sound_Icon));
		pin1 = (Pin_Sound_Control)GameObject.Find("Pin_Sound_1").GetComponent(typeof(Pin_Sound_Control));
		pin2 = (Pin_Sound_Control)GameObject.Find("Pin_Sound_2").GetComponent(typeof(Pin_Sound_Control));
		pin3 = (Pin_Sound_Control)GameObject.Find("Pin_Sound_3").GetComponent(typeof(Pin_Sound_Control));
		pin4 = (Pin_Sound_Control)GameObject.Find("Pin_Sound_4").GetComponent(typeof(Pin_Sound_Control));
		pin5 = (Pin_Sound_Control)GameObject.Find("Pin_Sound_5").GetComponent(typeof(Pin_Sound_Control));
	}
		
	public virtual void Starter () {		
		controller = (Controller_script)GameObject.Find("Controller").GetComponent(typeof(Controller_script));
	}
	
	public virtual void OnMouseUp () {
		controller.Sound_Level = prog;
		((Sound_Volume_Set)GameObject.Find("Sound").GetComponent(typeof(Sound_Volume_Set))).graj();
		pin0.Reload();
		pin1.Reload();
		pin2.Reload(); 
		pin3.Reload();
		pin4.Reload();
		pin5.Reload();
	}
	    
	public virtual void Reload () {
	    // The pin shows filled when the stored level is at least its prog. For example, level 0.4
	    // fills pins set to 0.2 and 0.4.
	    if(controller.Sound_Level >= prog) renderer.material.mainTexture = ON;     
	    else renderer.material.mainTexture = OFF;
	}
}
