/*
 * Handles one pin of a music volume bar. Clicking it stores this pin's prog as the controller's
 * music level, tells the "Music" object to apply the change, and redraws the icon and all five
 * pins. Start caches the textures and the sibling components, finding them by scene object name.
 * Starter must run before any click or Reload, because it is the only place controller is
 * assigned.
 */
using UnityEngine;

public class Pin_Music_Control : MonoBehaviour {
    public float prog;
    private Controller_script controller;

	
	private Texture ON;
	private Texture OFF;
	
	private Pin_Music_Control pin1; 
	private Pin_Music_Control pin2; 
	private Pin_Music_Control pin3;	
	private Pin_Music_Control pin4;
	private Pin_Music_Control pin5;
	private Music_Icon pin0;
	
	// Use this for initialization
	public virtual void Start () {
		ON = Resources.Load("Pin") as Texture;
		OFF = Resources.Load("Pin Empty") as Texture;		
		pin0 = (Music_Icon)GameObject.Find("Music_Icon").GetComponent(typeof(Music_Icon));
		pin1 = (Pin_Music_Control)GameObject.Find("Pin_Music_1").GetComponent(typeof(Pin_Music_Control));
		pin2 = (Pin_Music_Control)GameObject.Find("Pin_Music_2").GetComponent(typeof(Pin_Music_Control));
		pin3 = (Pin_Music_Control)GameObject.Find("Pin_Music_3").GetComponent(typeof(Pin_Music_Control));
		pin4 = (Pin_Music_Control)GameObject.Find("Pin_Music_4").GetComponent(typeof(Pin_Music_Control));
		pin5 = (Pin_Music_Control)GameObject.Find("Pin_Music_5").GetComponent(typeof(Pin_Music_Control));
	}
		
	public virtual void Starter () {		
		controller = (Controller_script)GameObject.Find("Controller").GetComponent(typeof(Controller_script));
	}
	
	public virtual void OnMouseUp () {
		controller.Music_Level = prog;
		((Background_Music_Control)GameObject.Find("Music").GetComponent(typeof(Background_Music_Control))).IsChange();
		pin0.Reload();
		pin1.Reload();
		pin2.Reload(); 
		pin3.Reload();
		pin4.Reload();
		pin5.Reload();
	}
	    
	public virtual void Reload () {
	    // The pin is lit when the level reaches its threshold. For example, level 0.6 lights pins
	    // with prog 0.4 and 0.6 but not 0.8.
	    if(controller.Music_Level >= prog) renderer.material.mainTexture = ON;     
	    else renderer.material.mainTexture = OFF;
	}
}
