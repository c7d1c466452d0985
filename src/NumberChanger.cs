/*
 * Shows one decimal digit as the main texture of this object's renderer. Awake loads the ten digit
 * textures from Resources and caches the renderer. NumberValue then hides the renderer for -1,
 * shows it for anything else, and swaps in the texture for 0 through 9.
 */
using InternalYieldInstruction = UnityEngine.YieldInstruction;
using System;
using Boo.Lang.Runtime;

[System.Serializable]
public class NumberChanger : UnityEngine.MonoBehaviour
{
   private UnityEngine.Texture number0;

   private UnityEngine.Texture number1;

   private UnityEngine.Texture number2;

   private UnityEngine.Texture number3;

   private UnityEngine.Texture number4;

   private UnityEngine.Texture number5;

   private UnityEngine.Texture number6;

   private UnityEngine.Texture number7;

   private UnityEngine.Texture number8;

   private UnityEngine.Texture number9;

   private UnityEngine.Renderer myRenderer;

   public virtual void Awake()
   {
	   string pathNumberTexture = "Numbers/";
	   number0 = UnityEngine.Resources.Load(pathNumberTexture + "0") as UnityEngine.Texture;
	   number1 = UnityEngine.Resources.Load(pathNumberTexture + "1") as UnityEngine.Texture;
	   number2 = UnityEngine.Resources.Load(pathNumberTexture + "2") as UnityEngine.Texture;
	   number3 = UnityEngine.Resources.Load(pathNumberTexture + "3") as UnityEngine.Texture;
	   number4 = UnityEngine.Resources.Load(pathNumberTexture + "4") as UnityEngine.Texture;
	   number5 = UnityEngine.Resources.Load(pathNumberTexture + "5") as UnityEngine.Texture;
	   number6 = UnityEngine.Resources.Load(pathNumberTexture + "6") as UnityEngine.Texture;
	   number7 = UnityEngine.Resources.Load(pathNumberTexture + "7") as UnityEngine.Texture;
	   number8 = UnityEngine.Resources.Load(pathNumberTexture + "8") as UnityEngine.Texture;
	   number9 = UnityEngine.Resources.Load(pathNumberTexture + "9") as UnityEngine.Texture;
	   // Cached because NumberValue uses it on every call; this object needs a Renderer for
	   // NumberValue to work.
	   myRenderer = this.renderer;
   }

   public virtual void NumberValue(int countNumber)
   {
	   // -1 hides the digit; any other value, even one outside 0–9, makes the renderer visible
	   // again.
	   if (countNumber == -1)
	   {
		   if (myRenderer.enabled)
			   myRenderer.enabled = false;
	   }
	   else
	   {
		   if (!myRenderer.enabled)
			   myRenderer.enabled = true;
	   }
	   // Only 0–9 pick a texture, so other values such as 12 leave the last texture showing.
	   // Assigning through material changes this renderer's own material instance, not the shared
	   // one.
	   if (countNumber == 0)
		   myRenderer.material.mainTexture = number0;
	   if (countNumber == 1)
		   myRenderer.material.mainTexture = number1;
	   if (countNumber == 2)
		   myRenderer.material.mainTexture = number2;
	   if (countNumber == 3)
		   myRenderer.material.mainTexture = number3;
	   if (countNumber == 4)
		   myRenderer.material.mainTexture = number4;
	   if (countNumber == 5)
		   myRenderer.material.mainTexture = number5;
	   if (countNumber == 6)
		   myRenderer.material.mainTexture = number6;
	   if (countNumber == 7)
		   myRenderer.material.mainTexture = number7;
	   if (countNumber == 8)
		   myRenderer.material.mainTexture = number8;
	   if (countNumber == 9)
		   myRenderer.material.mainTexture = number9;
   }

   public virtual void Main()
   {
   }
}
