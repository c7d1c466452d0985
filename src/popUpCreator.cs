/*
 * Queues achievement popups as two parallel lists, an achievement number and an icon number.
 * Entries are pushed and removed together, so index 0 of each list always belongs to the same
 * popup. BeginConversation enqueues and, when idle, calls next immediately. Each next call
 * restarts the animation on myGameObject, loads both textures by name for the oldest entry and
 * dequeues it, or clears running when the queue is empty. myGameObject is set by popUp.Start and
 * must be set before the first BeginConversation.
 */
using UnityEngine;

[System.Serializable]
public class popUpCreator : MonoBehaviour
{
    public bool running = false;
    private UnityScript.Lang.Array lista = new UnityScript.Lang.Array();
    private UnityScript.Lang.Array listaIcon = new UnityScript.Lang.Array();
    public GameObject myGameObject;
    public popUpCreator() {}
    
    public virtual void  Start ()
    {
    }
    
    public virtual void  BeginConversation ( int who, int icon  )
    {
        // Logs the queue length before the push, so the first request of an idle queue logs 0.
        Debug.Log(lista.length);
        lista.push(who);
        listaIcon.push(icon);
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
            if(myGameObject.animation.isPlaying)
            {
                myGameObject.animation.Stop();
            }
            myGameObject.animation.Play();
            var ctrl1 = myGameObject.GetComponentInChildren(typeof(popUpTextCTRL)) as popUpTextCTRL;
            var ctrl2 = myGameObject.GetComponentInChildren(typeof(popUpIconCTRL)) as popUpIconCTRL;
            // Resource names are built from the queued values; e.g. who 3 with icon 5 loads
            // "Popup/AchievementTextures/PNG/Achievement3" and
            // "Popup/AchievementTextures/Icons/Icon5". A missing asset yields a null texture.
            ctrl1.setNewTexture(Resources.Load("Popup/AchievementTextures/PNG/Achievement" + lista[0]) as Texture);
            ctrl2.setNewIcon(Resources.Load("Popup/AchievementTextures/Icons/Icon" + listaIcon[0]) as Texture);
            lista.RemoveAt(0);
            listaIcon.RemoveAt(0);
        }
        else
        {
            running = false;
        }
    }
    
    /// <summary>
    /// Both lists are cleared together so that they stay paired; running is not reset here.
    /// </summary>
    public virtual void  clearList ()
    {
        lista.clear();
        listaIcon.clear();
    }
    
    public virtual void  Main () {}
}
