/*
 * Keeps a first-in, first-out queue of bonus ids for the popup object registered by popUpBonus.
 * BeginConversation enqueues an id and, if nothing is showing, calls next at once. Each next call
 * restarts the popup animation, sets the texture for the oldest id through popUpBonusCTRL and
 * removes it. When the queue is empty, next clears running so that the next BeginConversation
 * starts again.
 */
using UnityEngine;

[System.Serializable]
public class popUpBonusCreator : MonoBehaviour
{
    public bool running = false;
    /// <summary>
    /// UnityScript array of boxed values; Convert.ToInt32 unboxes the head entry for setNewTexture.
    /// </summary>
    public UnityScript.Lang.Array lista = new UnityScript.Lang.Array();
    public GameObject myGameObject;
    public popUpBonusCreator() {}
    
    public virtual void  BeginConversation ( int who  )
    {
        lista.push(who);
        if(!running)
        {
            running = true;
            next();
        }
    }
    
    public virtual void  next ()
    {
        if(lista.length != 0)
        {
            // Stopping before Play makes the animation start again from the beginning when the
            // previous popup is still playing.
            if(myGameObject.animation.isPlaying)
            {
                myGameObject.animation.Stop();
            }
            myGameObject.animation.Play();
            var ctrl2 = myGameObject.GetComponentInChildren(typeof(popUpBonusCTRL)) as popUpBonusCTRL;
            ctrl2.setNewTexture(System.Convert.ToInt32(lista[0]));
            lista.RemoveAt(0);
        }
        else
        {
            running = false;
        }
    }
    
    /// <summary>
    /// Empties the queue but leaves running as it is; the next call to next then finds the queue
    /// empty and sets running to false.
    /// </summary>
    public virtual void  clearList ()
    {
        lista.clear();
    }
    
    public virtual void  Main () {}
}
