/*
 * Runs the touch-driven main menu. Start finds the scene's music and click AudioSources by object
 * name and seeds the "sesdurum" and "muzikdurum" PlayerPrefs flags to 1 when absent. It then picks
 * the matching toggle textures, starts or stops the music and adds a background GUITexture. Update
 * hit-tests each new touch against the button rects to flip a flag, load scene 1 or quit. OnGUI
 * only draws the buttons.
 */
using UnityEngine;

public class ilkmenu : MonoBehaviour {

	public Texture arkaplan;
	private Rect rectarkaplan;

	// Texture Main Menu
	public Texture muzikTexture, muzik1Texture, muzik2Texture, sesTexture, ses1Texture, ses2Texture, playTexture, play1Texture, play2Texture, rateTexture, rate1Texture, rate2Texture, otherTexture, other1Texture, other2Texture, cikisTexture, cikis1Texture, cikis2Texture;
	private Rect muzikButonRect,sesButonRect,playButonRect, rateButonRect, otherButonRect, cikisButonRect;

	private int ekranwidth,ekranheight;
	
	AudioSource audioSource;
	AudioSource tiklamasesi;
	void Start () {

		audioSource = GameObject.Find("bgmusic").GetComponent<AudioSource>();
		tiklamasesi = GameObject.Find("tiklamasesi").GetComponent<AudioSource>();
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		ekranwidth = Screen.width;  
		rectarkaplan = new Rect(0, 0, 800, 480);

		// Rect Main Menu
		muzikButonRect = new Rect(ekranwidth - 30, 10, 57, 48);
		// The rects are placed from the screen width read once in Start, so they keep their
		// positions if the resolution changes later.
		sesButonRect = new Rect(ekranwidth - 100, 10, 57, 48);
		playButonRect = new Rect(ekranwidth - 100, 90, 183, 90);
		otherButonRect = new Rect(ekranwidth - 100, 160, 183, 90);
		rateButonRect = new Rect(ekranwidth - 100, 230, 183, 90);
		cikisButonRect = new Rect(ekranwidth - 100, 300, 183, 90);

		// PlayerPrefs Control
		if(!PlayerPrefs.HasKey("sesdurum"))
			PlayerPrefs.SetInt("sesdurum",1);
		
		// Both flags default to 1, so sound and music are on at first launch; other scenes read
		// the same keys.
		if(!PlayerPrefs.HasKey("muzikdurum"))
			PlayerPrefs.SetInt("muzikdurum",1);

		// Sound and other Button's Texture Main Menu
		if(PlayerPrefs.GetInt("muzikdurum") == 1)
		{
			muzikTexture = muzik1Texture;
			audioSource.Play();
		}
		else
		{
			muzikTexture = muzik2Texture;
			audioSource.Stop();
		}

		if(PlayerPrefs.GetInt("sesdurum") == 1)
		{
			sesTexture = ses1Texture;
		}
		else
		{
			sesTexture = ses2Texture;
		}

		// Background
		GameObject obj = new GameObject();
		// GUITexture positions are in viewport space, so the fixed 800x480 pixel inset is anchored
		// at the left edge, halfway up the screen. The z value sets its draw order among GUI
		// elements.
		GUITexture c = obj.AddComponent<GUITexture>();
		c.pixelInset = rectarkaplan;
		c.texture = arkaplan;
		obj.transform.position = new Vector3(0,0.5f,-3);  
	}

	// Update is called once per frame
	void  Update () {

		// Main Menu Touch Control
		foreach(Touch touch in Input.touches)
		{
			// Touch positions start at the bottom-left, while GUI Rects start at the top-left, so
			// y is flipped before Contains. On a 480-high screen, a touch at y=470 becomes 10.
			Vector2 q = new Vector2(touch.position.x, Screen.height - touch.position.y);
			if(touch.phase == TouchPhase.Began)
			{
				// Only the first rect that contains the touch is handled, because the checks are
				// chained with else.
				if(muzikButonRect.Contains(q))
				{
					if(PlayerPrefs.GetInt("sesdurum") == 1)
						tiklamasesi.Play();

					if(PlayerPrefs.GetInt("muzikdurum") == 1)
					{
						muzikTexture = muzik2Texture;
						PlayerPrefs.SetInt("muzikdurum",0);
						audioSource.Stop();
					}
					else
					{
						muzikTexture = muzik1Texture;
						PlayerPrefs.SetInt("muzikdurum",1);
						audioSource.Play();
					}
				}
				else if(sesButonRect.Contains(q))
				{
					// The click plays before the flag flips, so pressing the sound button is
					// audible only when turning sound off.
					if(PlayerPrefs.GetInt("sesdurum") == 1)
						tiklamasesi.Play();

					if(PlayerPrefs.GetInt("sesdurum") == 1)
					{
						sesTexture = ses2Texture;
						PlayerPrefs.SetInt("sesdurum",0);
					}
					else
					{
						sesTexture = ses1Texture;
						PlayerPrefs.SetInt("sesdurum",1);
					}
				}
				else if(playButonRect.Contains(q))
				{
					if(PlayerPrefs.GetInt("sesdurum") == 1)
						tiklamasesi.Play();

					// Loads the scene at build index 1.
					Application.LoadLevel(1);
				}
				else if(otherButonRect.Contains(q))
				{
					if(PlayerPrefs.GetInt("sesdurum") == 1)
						tiklamasesi.Play();
				}
				else if(rateButonRect.Contains(q))
				{
					if(PlayerPrefs.GetInt("sesdurum") == 1)
						tiklamasesi.Play();
				}
				else if(cikisButonRect.Contains(q))
				{
					if(PlayerPrefs.GetInt("sesdurum") == 1)
						tiklamasesi.Play();

					Application.Quit();
				}
			}
		}
	}

	// Main Menu Button Texture
	void OnGUI()
	 {
		// The press result of each GUI.Button is ignored; these calls only draw, and all input
		// comes from the touch loop in Update.
		GUI.Button(muzikButonRect,muzikTexture,GUIStyle.none);
		GUI.Button(sesButonRect,sesTexture,GUIStyle.none);
		GUI.Button(playButonRect,playTexture,GUIStyle.none);
		GUI.Button(otherButonRect,otherTexture,GUIStyle.none);
		GUI.Button(rateButonRect,rateTexture,GUIStyle.none);
		GUI.Button(cikisButonRect,cikisTexture,GUIStyle.none);
	}

}
