/*
 * Sizes and places this GameObject's GUITexture once, in Start. The pixel height and width become
 * sizeY and sizeX times the screen height and width, and the transform x and y are set to
 * positionX and positionY. The pixelInset x and y offsets are left as they were.
 */
using UnityEngine;

[System.Serializable]
public class PositionGUItexture : MonoBehaviour
{
    /// <summary>
    /// Fractions of the screen size; e.g. 0.15 on a 1080-pixel-tall screen gives a height of 162
    /// pixels.
    /// </summary>
    public float sizeX = 0.15f;
    public float sizeY = 0.15f;
    public float positionX = 0.5f;
    public float positionY = 0.5f;
    public PositionGUItexture() {}
    	
    public virtual void  Start ()
    {
        guiTexture.enabled = true;
        float pixelHeight = Screen.height * (sizeY);
        // pixelInset is a Rect struct, so it is copied, edited and assigned back; changing a field
        // on the property directly would not compile.
        Rect pixelInset = guiTexture.pixelInset;
        pixelInset.height = pixelHeight;
        guiTexture.pixelInset = pixelInset;
        
        float pixelWidth = Screen.width * (sizeX);
        Rect pixelInset2 = guiTexture.pixelInset;
        pixelInset2.width = pixelWidth;
        guiTexture.pixelInset = pixelInset2;
        
        // Transform position is likewise a struct, so x and y are set on a copy and written back.
        float place = positionY;
        Vector3 pos = transform.position;
        pos.y = place;
        transform.position = pos;
        
        float place2 = positionX;
        Vector3 pos2 = transform.position;
        pos2.x = place2;
        transform.position = pos2;	
    }
    
    public virtual void  Main () {}
}
