/*
 * Sizes the GUITexture to the full screen width and 92% of its height.
 */
using UnityEngine;

[System.Serializable]
public class cork : MonoBehaviour
{
	public virtual void Main()
	{
		Rect inset = guiTexture.pixelInset;
		inset.width = Screen.width;
		guiTexture.pixelInset = inset;
		inset = guiTexture.pixelInset;
		inset.height = Screen.height * 0.92f;
		guiTexture.pixelInset = inset;
	}
}
