/*
 * Shows one decimal digit on the GUITexture of its own GameObject by swapping that texture among
 * ten textures loaded from Resources under "Numbers/". Awake loads the textures and caches the
 * GUITexture, so NumberValue has to be called after Awake has run. A value of -1 hides the digit,
 * and any other value shows it, with 0 to 9 choosing which texture is drawn.
 */
using UnityEngine;

[System.Serializable]
public class NumberChangeronGUI : MonoBehaviour
{
    /// <summary>
    /// The ten digit textures, one field for each digit value; NumberValue picks one by comparing
    /// its argument against 0 to 9.
    /// </summary>
    private Texture number0;
    private Texture number1;
    private Texture number2;
    private Texture number3;
    private Texture number4;
    private Texture number5;
    private Texture number6;
    private Texture number7;
    private Texture number8;
    private Texture number9;
    /// <summary>
    /// Cached GUITexture on the same GameObject; if there is none, this is null and NumberValue
    /// throws on its first access.
    /// </summary>
    private GUITexture myRenderer;
    public NumberChangeronGUI() {}
    
    public virtual void  Awake ()
    {
        string path = "Numbers/";
        // Resources.Load returns null when the asset is missing, and "as Texture" also gives null
        // when the asset is not a texture, so a missing digit image shows as an empty texture
        // rather than failing here.
        number0 = Resources.Load(path + "0") as Texture;
        number1 = Resources.Load(path + "1") as Texture;
        number2 = Resources.Load(path + "2") as Texture;
        number3 = Resources.Load(path + "3") as Texture;
        number4 = Resources.Load(path + "4") as Texture;
        number5 = Resources.Load(path + "5") as Texture;
        number6 = Resources.Load(path + "6") as Texture;
        number7 = Resources.Load(path + "7") as Texture;
        number8 = Resources.Load(path + "8") as Texture;
        number9 = Resources.Load(path + "9") as Texture;
        this.myRenderer = gameObject.GetComponent<GUITexture>();
    }
    
    public virtual void  NumberValue ( int countNumber  )
    {
        // Checking enabled before writing means a repeated -1, or a repeated visible value, leaves
        // the component untouched.
        if (countNumber == (-1) && this.myRenderer.enabled) //off
        {
            this.myRenderer.enabled = false;
        } 
        else if (countNumber != (-1) && !this.myRenderer.enabled)
        {
            this.myRenderer.enabled = true;
        }
        // Only 0 to 9 change the texture; for -1, or a value such as 12, the previous texture
        // stays assigned, and 12 still turns the renderer on.
        if (countNumber == 0)
        {
            this.myRenderer.texture = number0;
        }
        if (countNumber == 1)
        {
            this.myRenderer.texture = number1;
        }
        if (countNumber == 2)
        {
            this.myRenderer.texture = number2;
        }
        if (countNumber == 3)
        {
            this.myRenderer.texture = number3;
        }
        if (countNumber == 4)
        {
            this.myRenderer.texture = number4;
        }
        if (countNumber == 5)
        {
            this.myRenderer.texture = number5;
        }
        if (countNumber == 6)
        {
            this.myRenderer.texture = number6;
        }
        if (countNumber == 7)
        {
            this.myRenderer.texture = number7;
        }
        if (countNumber == 8)
        {
            this.myRenderer.texture = number8;
        }
        if (countNumber == 9)
        {
            this.myRenderer.texture = number9;
        }
    }
    
    public virtual void  Main () {}
}
