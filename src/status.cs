/*
 * Persists across level loads and stretches its GUITexture into a full-width strip 8% of the
 * screen tall.
 */
using UnityEngine;

[System.Serializable]
public class status : MonoBehaviour
{
	public virtual void Awake()
	{
		DontDestroyOnLoad(gameObject);
	}

	public virtual void Main()
	{
		Rect inset = guiTexture.pixelInset;
		inset.width = Screen.width;
		guiTexture.pixelInset = inset;
		inset = guiTexture.pixelInset;
		inset.height = Screen.height * 0.08f;
		guiTexture.pixelInset = inset;
		inset = guiTexture.pixelInset;
		inset.x = 0;
		guiTexture.pixelInset = inset;
		inset = guiTexture.pixelInset;
		// The strip starts 7% of the screen height below the top edge value, overlapping the 8%
		// height by 1%.
		inset.y = Screen.height - Screen.height * 0.07f;
		guiTexture.pixelInset = inset;
	}
}
