/*
 * Draws the title screen for level 0 with immediate-mode GUI: a title image, a career button that
 * sets loading (showing a loading image) and loads level 1, a button that logs a "More Games"
 * screen view and opens an external page, and a button that resets saved progress. Update clears
 * loading once any other level is loaded. Main sizes the attached GUITexture for the first set
 * flag among isRpm, isLRpm, isRRpm and isDShift.
 */
using System;
using UnityEngine;

[Serializable]
public class Textures : MonoBehaviour
{
	public bool isRpm;

	public bool isLRpm;

	public bool isRRpm;

	public bool isDShift;

	public bool isTitle;

	public Texture2D career;

	public Texture2D title;

	public Texture2D reset;

	public bool loading;

	public Texture2D load;

	public Texture2D more;

	public virtual void Update()
	{
		if (Application.loadedLevel != 0)
		{
			loading = false;
		}
	}

	public virtual void OnGUI()
	{
		// A zero alpha makes box and button backgrounds invisible, so only the assigned textures
		// are drawn.
		GUI.backgroundColor = new Color(0f, 0f, 0f, 0f);
		if (this.loading)
		{
			GUI.Box(new Rect((float)Screen.width * 0.275f, (float)Screen.height * 0.45f, (float)Screen.width * 0.45f, (float)Screen.height * 0.25f), this.load);
		}
		if (Application.loadedLevel == 0)
		{
			GUI.Box(new Rect((float)Screen.width * 0.15f, (float)Screen.height * 0.05f, (float)Screen.width * 0.7f, (float)Screen.height * 0.3f), this.title);
			if (GUI.Button(new Rect((float)Screen.width * 0.33f, (float)Screen.height * 0.7f, (float)Screen.width * 0.3f, (float)Screen.height * 0.2f), this.career))
			{

				this.loading = true;
				Application.LoadLevel(1);
			}
			
			if (GUI.Button(new Rect((float)Screen.width * 0.66f, (float)Screen.height * 0.7f, (float)Screen.width * 0.3f, (float)Screen.height * 0.2f), this.more))
			{
				GoogleAnalytics.instance.LogScreen("More Games");
				Application.OpenURL("http://www.cysavik.example/");
			}
			// The reset button appears only while at least one of car, cash, movie or xp is saved;
			// score is deleted with them but does not by itself make the button appear.
			if(PlayerPrefs.HasKey("car") || PlayerPrefs.HasKey("cash") || PlayerPrefs.HasKey("movie") || PlayerPrefs.HasKey("xp"))
			    if (GUI.Button(new Rect(0, (float)Screen.height * 0.7f, (float)Screen.width * 0.3f, (float)Screen.height * 0.2f), this.reset))
			    {
					PlayerPrefs.DeleteKey("car");
					PlayerPrefs.DeleteKey("cash");
					PlayerPrefs.DeleteKey("movie");
					PlayerPrefs.DeleteKey("xp");
					PlayerPrefs.DeleteKey("score");
					PlayerPrefs.Save();
					print("done");
				}
		}
	}

	public virtual void Main()
	{
		if (this.isRpm)
		{
			// The size is square, with both sides taken from Screen.width. On an 800x480 screen,
			// width and height are 240, x is 400 − 120 = 280 (centred) and y is −24. Screen.width
			// / 2 is integer division, so an odd width rounds down.
			Rect pixelInset = base.guiTexture.pixelInset;
			pixelInset.width = (float)Screen.width * 0.3f;
			pixelInset.height = (float)Screen.width * 0.3f;
			pixelInset.x = (float)(Screen.width / 2) - pixelInset.width / 2f;
			pixelInset.y = (float)Screen.height * -0.05f;
			base.guiTexture.pixelInset = pixelInset;
		}
		else if (this.isLRpm)
		{
			// The left gauge ends at screen centre, and the isRRpm gauge below starts there. At
			// 800x480, x is 160 and y is −48 − 48 = −96.
			Rect pixelInset = base.guiTexture.pixelInset;
			pixelInset.width = (float)Screen.width * 0.3f;
			pixelInset.height = (float)Screen.width * 0.3f;
			pixelInset.x = (float)(Screen.width / 2) - pixelInset.width;
			pixelInset.y = (float)Screen.height * -0.1f - pixelInset.height * 0.2f;
			base.guiTexture.pixelInset = pixelInset;
		}
		else if (this.isRRpm)
		{
			Rect pixelInset = base.guiTexture.pixelInset;
			pixelInset.width = (float)Screen.width * 0.3f;
			pixelInset.height = (float)Screen.width * 0.3f;
			pixelInset.x = (float)(Screen.width / 2);
			pixelInset.y = (float)Screen.height * -0.1f - pixelInset.height * 0.2f;
			base.guiTexture.pixelInset = pixelInset;
		}
		else if (this.isDShift)
		{
			Rect pixelInset = base.guiTexture.pixelInset;
			pixelInset.width = (float)Screen.width * 0.2f;
			pixelInset.height = (float)Screen.width * 0.3f;
			pixelInset.x = (float)Screen.width * 0.05f;
			pixelInset.y = (float)Screen.height * -0.15f;
			base.guiTexture.pixelInset = pixelInset;
		}
	}
}
