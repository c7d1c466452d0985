/*
 * Sets the main texture of this object's renderer material to the given texture; popUpCreator.next
 * passes the achievement icon.
 */
using UnityEngine;

[System.Serializable]
public class popUpIconCTRL : MonoBehaviour
{
    public popUpIconCTRL() {}
    public virtual void  setNewIcon ( UnityEngine.Texture newTexture  )
    {
        //change Texture of gameObject
        renderer.material.mainTexture = newTexture;
    }
    
    public virtual void  Main () {}
}
