/*
 * Runs the level-select screen. Start lays out 30 level buttons in a grid centred on the screen,
 * plus an exit button. It seeds the shared sound and music flags, starts or stops the music, and
 * adds a background GUITexture. OnGUI redraws the grid on every GUI event. Because the local
 * `results` is fixed at 1, only button 1 shows its number and loads a scene, and every other
 * button draws kilitTexture.
 */
using UnityEngine;

public class level : MonoBehaviour {



	public Texture arkaplan;
	private Rect rectarkaplan;

	/// <summary>
	/// kilitTexture is the image shown on every locked level button in OnGUI.
	/// </summary>
	public Texture kilitTexture;
	public Texture kilit1Texture;
	public Texture kilit2Texture;

	public Texture cikisTexture, cikis1Texture, cikis2Texture;

	public Texture level1, level2, level3, level4,level5,level6,level7,level8,level9,
	level10,level11,level12,level13,level14,level15,level16,level17,level18,level19,level20,
	level21,level22,level23,level24,level25,level26,level27,level28,level29,level30;

	public Texture klevel1, klevel2, klevel3, klevel4,klevel5,klevel6,klevel7,klevel8,klevel9,
	klevel10,klevel11,klevel12,klevel13,klevel14,klevel15,klevel16,klevel17,klevel18,klevel19,klevel20,
	klevel21,klevel22,klevel23,klevel24,klevel25,klevel26,klevel27,klevel28,klevel29,klevel30;

	/// <summary>
	/// The exit button returns to the main menu at build index 0.
	/// </summary>
	private Rect cikisButonRect;

	private Rect rectlevel1,rectlevel2,rectlevel3,rectlevel4,rectlevel5,rectlevel6,rectlevel7,rectlevel8,rectlevel9,
	rectlevel10,rectlevel11,rectlevel12,rectlevel13,rectlevel14,rectlevel15,rectlevel16,rectlevel17,rectlevel18,rectlevel19,rectlevel20,
	rectlevel21,rectlevel22,rectlevel23,rectlevel24,rectlevel25,rectlevel26,rectlevel27,rectlevel28,rectlevel29,rectlevel30;

	private int ekranwidth,ekranheight;
	
	AudioSource audioSource;
	AudioSource tiklamasesi;

	// Use this for initialization
	void Start () {

		audioSource = GameObject.Find("bgmusic").GetComponent<AudioSource>();
		tiklamasesi = GameObject.Find("tiklamasesi").GetComponent<AudioSource>();
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		ekranwidth = Screen.height;  
		// The background rect is a fixed 800x480 pixels, whatever the screen size.
		rectarkaplan = new Rect(0, 0, 800, 480);

		// Level Rect
		rectlevel1 = new Rect(Screen.width/2-320, Screen.height/2-200, 70, 60);
		// Columns step 80 pixels from centre-320 to centre+240, and buttons are 70 wide, leaving
		// 10-pixel gaps. On an 800x480 screen, rectlevel1 sits at x=80, y=40 and rectlevel8 at
		// x=640.
		rectlevel2 = new Rect(Screen.width/2-240, Screen.height/2-200, 70, 60);	
		rectlevel3 = new Rect(Screen.width/2-160, Screen.height/2-200, 70, 60);
		rectlevel4 = new Rect(Screen.width/2-80, Screen.height/2-200, 70, 60);
		rectlevel5 = new Rect(Screen.width/2, Screen.height/2-200, 70, 60);
		rectlevel6 = new Rect(Screen.width/2+80, Screen.height/2-200, 70, 60);
		rectlevel7 = new Rect(Screen.width/2+160, Screen.height/2-200, 70, 60);
		rectlevel8 = new Rect(Screen.width/2+240, Screen.height/2-200, 70, 60);

		// Rows step 100 pixels, and buttons are 60 high, leaving 40-pixel gaps; the second row's
		// top is at centre-100.
		rectlevel9 = new Rect(Screen.width/2-320, Screen.height/2-100, 70, 60);
		rectlevel10 = new Rect(Screen.width/2-240, Screen.height/2-100, 70, 60);
		rectlevel11 = new Rect(Screen.width/2-160, Screen.height/2-100, 70, 60);	
		rectlevel12 = new Rect(Screen.width/2-80, Screen.height/2-100, 70, 60);
		rectlevel13 = new Rect(Screen.width/2, Screen.height/2-100, 70, 60);
		rectlevel14 = new Rect(Screen.width/2+80, Screen.height/2-100, 70, 60);
		rectlevel15 = new Rect(Screen.width/2+160, Screen.height/2-100, 70, 60);
		rectlevel16 = new Rect(Screen.width/2+240, Screen.height/2-100, 70, 60);

		// The third row's top edge is the vertical centre of the screen.
		rectlevel17 = new Rect(Screen.width/2-320, Screen.height/2, 70, 60);
		rectlevel18 = new Rect(Screen.width/2-240, Screen.height/2, 70, 60);
		rectlevel19 = new Rect(Screen.width/2-160, Screen.height/2, 70, 60);
		rectlevel20 = new Rect(Screen.width/2-80, Screen.height/2, 70, 60);
		rectlevel21 = new Rect(Screen.width/2, Screen.height/2, 70, 60);	
		rectlevel22 = new Rect(Screen.width/2+80, Screen.height/2, 70, 60);
		rectlevel23 = new Rect(Screen.width/2+160, Screen.height/2, 70, 60);
		rectlevel24 = new Rect(Screen.width/2+240, Screen.height/2, 70, 60);

		// The bottom row holds only levels 25 to 30, leaving room on its right for the exit
		// button.
		rectlevel25 = new Rect(Screen.width/2-320, Screen.height/2+100, 70, 60);
		rectlevel26 = new Rect(Screen.width/2-240, Screen.height/2+100, 70, 60);
		rectlevel27 = new Rect(Screen.width/2-160, Screen.height/2+100, 70, 60);
		rectlevel28 = new Rect(Screen.width/2-80, Screen.height/2+100, 70, 60);	
		rectlevel29 = new Rect(Screen.width/2, Screen.height/2+100, 70, 60);
		rectlevel30 = new Rect(Screen.width/2+80, Screen.height/2+100, 70, 60);



		// Exit shares the bottom row. On an 800x480 screen it spans x 580 to 763 and y 340 to 430,
		// just clear of rectlevel30, which ends at x 550.
		cikisButonRect = new Rect(Screen.width/2+180, Screen.height/2+100, 183, 90);

		// These are the same keys the main menu uses, so the toggles carry across scenes.
		if(!PlayerPrefs.HasKey("sesdurum"))
			PlayerPrefs.SetInt("sesdurum",1);
		
		if(!PlayerPrefs.HasKey("muzikdurum"))
			PlayerPrefs.SetInt("muzikdurum",1);

		// This scene has its own "bgmusic" object, so music is started again here according to the
		// stored flag.
		if(PlayerPrefs.GetInt("muzikdurum") == 1)
		{
			audioSource.Play();
		}
		else
		{
			audioSource.Stop();
		}


		// Background
		GameObject obj = new GameObject();
		GUITexture c = obj.AddComponent<GUITexture>();
		c.pixelInset = rectarkaplan;
		c.texture = arkaplan;
		obj.transform.position = new Vector3(0,0.5f,-3); 
	}
	
	// Update is called once per frame
	void  Update () {
	
	}

	// Level Button Texture
	void OnGUI()
	 {
		// `results` gates the buttons: button n shows its number only when results > n-1. Set to
		// 1, it unlocks level 1 alone.
		int results;
        results = 1;

		// The exit button is drawn first and uses GUIStyle.none, so only its texture shows.
		if(GUI.Button(cikisButonRect,cikisTexture,GUIStyle.none))
		{
			Application.LoadLevel(0);
		}


		// Level 1 is never locked. It loads build index 2, and level 2 loads index 3, so level n
		// maps to index n+1 in the handled cases.
		if(GUI.Button(rectlevel1, "1"))
		{
			Application.LoadLevel(2);
		}	
		if(results > 1)
		{
			if(GUI.Button(rectlevel2, "2"))
			{
				Application.LoadLevel(3);
			}
		}
		else
		{
			// A locked button uses the default button style with the lock texture. Pressing it
			// does nothing.
			if(GUI.Button(rectlevel2, kilitTexture))
			{
				
			}
		}

			// Each following block repeats this check with a threshold one higher, for the next
			// rect in the grid.
			if(results > 2)
		{
			if(GUI.Button(rectlevel3, "3"))
			{
			}

		}
		else
		{
			if(GUI.Button(rectlevel3, kilitTexture))
			{
				
			}
		}

		if(results > 3)
		{
			if(GUI.Button(rectlevel4, "4"))
			{
			}
		}
		else
		{
			if(GUI.Button(rectlevel4, kilitTexture))
			{
				
			}
		}

		if(results > 4)
		{
			if(GUI.Button(rectlevel5, "5"))
			{
			}
		}
		else
		{
			if(GUI.Button(rectlevel5, kilitTexture))
			{
				
			}
		}

		if(results > 5)
		{
			if(GUI.Button(rectlevel6, "6"))
			{
			}
		}
		else
		{
			if(GUI.Button(rectlevel6, kilitTexture))
			{
				
			}
		}

		if(results > 6)
		{
			if(GUI.Button(rectlevel7, "7"))
			{
			}
		}
		else
		{
			if(GUI.Button(rectlevel7, kilitTexture))
			{
				
			}
		}

		if(results > 7)
		{
			if(GUI.Button(rectlevel8, "8"))
			{
			}
		}
		else
		{
			if(GUI.Button(rectlevel8, kilitTexture))
			{
				
			}
		}

		if(results > 8)
		{
			if(GUI.Button(rectlevel9, "9"))
			{
			}
		}
		else
		{
			if(GUI.Button(rectlevel9, kilitTexture))
			{
				
			}
		}

		if(results > 9)
		{
			if(GUI.Button(rectlevel10, "10"))
			{
			}
		}
		else
		{
			if(GUI.Button(rectlevel10, kilitTexture))
			{
				
			}
		}
		
		// Level 11 sits in the second row's third column, at centre-160.
		if(results > 10)
		{
			if(GUI.Button(rectlevel11, "11"))
			{
			}
		}
		else
		{
			if(GUI.Button(rectlevel11, kilitTexture))
			{
				
			}
		}
		if(results > 11)
		{
			if(GUI.Button(rectlevel12, "12"))
			{
			}
		}
		else
		{
			if(GUI.Button(rectlevel12, kilitTexture))
			{
				
			}
		}
		if(results > 12)
		{
			if(GUI.Button(rectlevel13, "13"))
			{
			}
		}
		else
		{
			if(GUI.Button(rectlevel13, kilitTexture))
			{
				
			}
		}
		if(results > 13)
		{
			if(GUI.Button(rectlevel14, "14"))
			{
			}
		}
		else
		{
			if(GUI.Button(rectlevel14, kilitTexture))
			{
				
			}
		}
		if(results > 14)
		{
			if(GUI.Button(rectlevel15, "15"))
			{
			}
		}
		else
		{
			if(GUI.Button(rectlevel15, kilitTexture))
			{
				
			}
		}
		if(results > 15)
		{
			if(GUI.Button(rectlevel16, "16"))
			{
			}
		}
		else
		{
			if(GUI.Button(rectlevel16, kilitTexture))
			{
				
			}
		}
		// Level 17 begins the third row.
		if(results > 16)
		{
			if(GUI.Button(rectlevel17, "17"))
			{
			}
		}
		else
		{
			if(GUI.Button(rectlevel17, kilitTexture))
			{
				
			}
		}
		if(results > 17)
		{
			if(GUI.Button(rectlevel18, "18"))
			{
			}
		}
		else
		{
			if(GUI.Button(rectlevel18, kilitTexture))
			{
				
			}
		}
		if(results > 18)
		{
			if(GUI.Button(rectlevel19, "19"))
			{
			}
		}
		else
		{
			if(GUI.Button(rectlevel19, kilitTexture))
			{
				
			}
		}
		if(results > 19)
		{
			if(GUI.Button(rectlevel20, "20"))
			{
			}
		}
		else
		{
			if(GUI.Button(rectlevel20, kilitTexture))
			{
				
			}
		}
		if(results > 20)
		{
			if(GUI.Button(rectlevel21, "21"))
			{
			}
		}
		else
		{
			if(GUI.Button(rectlevel21, kilitTexture))
			{
				
			}
		}
		if(results > 21)
		{
			if(GUI.Button(rectlevel22, "22"))
			{
			}
		}
		else
		{
			if(GUI.Button(rectlevel22, kilitTexture))
			{
				
			}
		}
		if(results > 22)
		{
			if(GUI.Button(rectlevel23, "23"))
			{
			}
		}
		else
		{
			if(GUI.Button(rectlevel23, kilitTexture))
			{
				
			}
		}
		if(results > 23)
		{
			if(GUI.Button(rectlevel24, "24"))
			{
			}
		}
		else
		{
			if(GUI.Button(rectlevel24, kilitTexture))
			{
				
			}
		}
		// Level 25 begins the bottom row, at centre+100.
		if(results > 24)
		{
			if(GUI.Button(rectlevel25, "25"))
			{
			}
		}
		else
		{
			if(GUI.Button(rectlevel25, kilitTexture))
			{
				
			}
		}
		if(results > 25)
		{
			if(GUI.Button(rectlevel26, "26"))
			{
			}
		}
		else
		{
			if(GUI.Button(rectlevel26, kilitTexture))
			{
				
			}
		}
		if(results > 26)
		{
			if(GUI.Button(rectlevel27, "27"))
			{
			}
		}
		else
		{
			if(GUI.Button(rectlevel27, kilitTexture))
			{
				
			}
		}
		if(results > 27)
		{
			if(GUI.Button(rectlevel28, "28"))
			{
			}
		}
		else
		{
			if(GUI.Button(rectlevel28, kilitTexture))
			{
				
			}
		}
		if(results > 28)
		{
			if(GUI.Button(rectlevel29, "29"))
			{
			}
		}
		else
		{
			if(GUI.Button(rectlevel29, kilitTexture))
			{
				
			}
		}
		// The last threshold is 29, so level 30 shows its number only when results is at least 30.
		if(results > 29)
		{
			if(GUI.Button(rectlevel30, "30"))
			{
			}
		}
		else
		{
			if(GUI.Button(rectlevel30, kilitTexture))
			{
				
			}
		}
	}
}
