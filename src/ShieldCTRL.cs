/*
 * A shield pickup. When the collider named "Player" enters, KillMe moves the parent 10 units back
 * on z, calls setShield on the player's PlayerShieldCTRL and adds one to shieldCounter on the
 * Controller's Controller_script.
 */
using UnityEngine;

[System.Serializable]
public class ShieldCTRL : MonoBehaviour
{
    private Transform myTransform;
    private Controller_script gameCTRL;
    public ShieldCTRL() {}
    
    public virtual void  Start ()
    {
        myTransform = transform;
    }
    
    public virtual void  OnTriggerEnter ( UnityEngine.Collider other  )
    {
        if (other.name == "Player")
        {
            KillMe();
        }
    }
    
    public virtual void  KillMe ()
    {
        // Uses myTransform from Start and requires a parent; the position struct is copied,
        // changed and assigned back.
        Vector3 parentPos = myTransform.parent.position;
        parentPos.z -= 10;
        myTransform.parent.position = parentPos;
        (GameObject.Find("Player").GetComponentInChildren(typeof(PlayerShieldCTRL)) as PlayerShieldCTRL).setShield();
        (GameObject.Find("Controller").GetComponent(typeof(Controller_script)) as Controller_script).shieldCounter = ((GameObject.Find("Controller").GetComponent(typeof(Controller_script)) as Controller_script).shieldCounter + 1);
    }
    
    public virtual void  Main () {}
}
