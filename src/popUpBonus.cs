/*
 * On Start, hands this GameObject to the popUpBonusCreator on "Controller". next forwards to that
 * creator's next, which shows the following queued bonus entry, or marks the creator idle when
 * none is left.
 */
using UnityEngine;

[System.Serializable]
public class popUpBonus : MonoBehaviour
{
    private Transform myTransform;
    private float counter = 0f;
    public popUpBonus() {}
    
    public virtual void  Start ()
    {
        myTransform = transform;
        var CtrlGame = GameObject.Find("Controller").GetComponent(typeof(popUpBonusCreator)) as popUpBonusCreator;
        CtrlGame.myGameObject = gameObject;
    }
    
    public virtual void  next ()
    {
        var CtrlGame = GameObject.Find("Controller").GetComponent(typeof(popUpBonusCreator)) as popUpBonusCreator;
        CtrlGame.next();
    }
    
    public virtual void  Main () {}
}
