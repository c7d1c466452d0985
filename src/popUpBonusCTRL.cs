/*
 * Loads two bonus textures in Start. setNewTexture then puts one of them on this object's
 * material: 1 chooses the meters texture and 2 the coins texture.
 */
using UnityEngine;

[System.Serializable]
public class popUpBonusCTRL : MonoBehaviour
{
    private Texture bonusMetersTexture;
    private Texture bonusCoinsTexture;
    public popUpBonusCTRL() {}
    
    public virtual void  Start ()
    {
        bonusMetersTexture = Resources.Load("PopupBonus/BonusTextures/metersBonus") as Texture;
        bonusCoinsTexture = Resources.Load("PopupBonus/BonusTextures/coinsBonus") as Texture;
    }
    
    /// <summary>
    /// Any value other than 1 or 2 leaves the current texture. A call made before Start has run
    /// assigns a null texture.
    /// </summary>
    public virtual void  setNewTexture ( int i  )
    {
        int i2 = i;
        if (i2 == 1) //meters
        {
            renderer.material.mainTexture = bonusMetersTexture;
        }
        else if (i2 == 2)//coins
        {
            renderer.material.mainTexture = bonusCoinsTexture;
        }
    }
    
    public virtual void  Main () {}
}
