/*
 * Sets the main texture of this object's renderer material to the given texture; popUpCreator.next
 * passes the achievement image.
 */
using UnityEngine;

[System.Serializable]
public class popUpTextCTRL : MonoBehaviour
{
    public popUpTextCTRL() {}
    public virtual void  setNewTexture ( UnityEngine.Texture newTexture  )
    {
        //change Texture of gameObject
        renderer.material.mainTexture = newTexture;
    }
    
    public virtual void  Main () {}
}
