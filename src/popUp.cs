/*
 * On Start, hands this GameObject to the popUpCreator on "Controller", so that creator can animate
 * it and change its textures. next forwards to the creator's next, which shows the following
 * queued entry. killMe moves the object to a fixed point with y -100.
 */
using UnityEngine;

[System.Serializable]
public class popUp : MonoBehaviour
{
    public bool start = false;
    private Transform myTransform;
    private float counter = 0f;
    public popUp() {}
    
    public virtual void  Start ()
    {
        myTransform = transform;
        var CtrlGame = GameObject.Find("Controller").GetComponent(typeof(popUpCreator)) as popUpCreator;
        CtrlGame.myGameObject = gameObject;
    }
    
    public virtual void  killMe ()
    {
        transform.position = new Vector3(1.698575f, -100, 320.3843f); 
    }
    
    public virtual void  next ()
    {
        var CtrlGame = GameObject.Find("Controller").GetComponent(typeof(popUpCreator)) as popUpCreator;
        CtrlGame.next();
    }
    
    public virtual void  Main () {}
}
