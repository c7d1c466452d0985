/*
 * When any collider enters this trigger, the HealthPlayer on "Player" gets health -1, unless that
 * player's PlayerShieldCTRL reports a shield through isSetted.
 */
using UnityEngine;

[System.Serializable]
public class RunHisAssOver : MonoBehaviour
{
    public RunHisAssOver() {}
    public virtual void  OnTriggerEnter ()
    {
        if (!(GameObject.Find("Player").GetComponentInChildren(typeof(PlayerShieldCTRL)) as PlayerShieldCTRL).isSetted())
        {
            (GameObject.Find("Player").GetComponent(typeof(HealthPlayer)) as HealthPlayer).health = -1f;
        }
    }
    
    public virtual void  Main () {}
}
