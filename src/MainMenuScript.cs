/*
 * Draws a main menu with Unity's immediate-mode GUI and switches between its pages. OnGUI runs on
 * every GUI event. It paints the background, then draws either the loading screen or the page
 * named by currentPage. The page methods change currentPage when a button is clicked, so the next
 * OnGUI call draws the new page. Sub-pages open a layout area through BeginPage and must close it
 * through EndPage, which also draws the back button to the main page. Update makes one
 * ShowInterstitial call, and OnPostRender draws a scrolling line graph from fpsArray while
 * showfpsgraph is set.
 */
using System;
using UnityEngine;

[Serializable]
public class MainMenuScript : MonoBehaviour
{
	[NonSerialized]
	public static float volume;

	public GUISkin skin;

	public GUISkin otherSkin;

	public GUISkin creditSkin;

	public Texture mPlay;

	public Texture mSettings;

	public Texture mCredits;

	public Texture mShop;

	public Texture mHelp;

	public Texture mExit;

	public Texture mBack;

	public Texture mCreditsPage;

	public Texture mHelpPage;

	/// <summary>
	/// Z value given to every vertex of the FPS graph in OnPostRender.
	/// </summary>
	private float glDepth = -0.5f;

	private float startTime = 0.1f;

	public Material mat;

	private int tris;

	private int verts;

	private float savedTimeScale;

	private bool showfps;

	private bool showtris;

	private bool showverts;

	private bool showfpsgraph;

	public Color lowFpsColor = Color.red;

	public Color highFpsColor = Color.green;

	public int lowFPS = 30;

	public int highFPS = 50;

	public GameObject start;

	public string url = string.Empty;

	public Color statColor = Color.yellow;

	public string[] credits = new string[4]
	{
		"A Sollevan Production",
		"Programming by ..................",
		"Design by ........................",
		"Copyright (c) 2012-2013 EGS,Riverton"
	};

	public string[] controlTex = new string[5] { "UP Arrow: For Throttle.", "DOWN Arrow: For decelerate.", "LEFT Arrow: For left turn.", "RIGHT Arrow: For right turn.", "SPACE : For Handbrake." };

	public Texture[] creditIcons;

	public Texture backgroundTexture;

	public Texture pocketChangeTexture;

	public Texture goProTexture;

	/// <summary>
	/// Page that OnGUI draws. Start sets it to Main, and only the back button returns it to Main.
	/// </summary>
	private Page currentPage;

	/// <summary>
	/// Holds one sample per horizontal screen pixel and is sized from Screen.width in Start. The
	/// index is the graph's x coordinate and the stored value its y coordinate, both in pixels.
	/// </summary>
	private int[] fpsArray;

	private float fps;

	public Texture loadingScreen;

	/// <summary>
	/// Set when Play is clicked. From then on OnGUI draws only the background and the loading
	/// screen texture.
	/// </summary>
	private bool isLoading;

	private bool showAd;

	private int adCounter;

	public Texture2D vicGames;

	public Texture2D vicGamesBG;

	public Texture2D vicMoreGamesButton;

	public Texture2D[] moreGameIcons;

	/// <summary>
	/// Selected settings tab. GUILayout.Toolbar returns the selection on each call, so it is stored
	/// in this field to survive between OnGUI calls.
	/// </summary>
	private int toolbarInt;

	private string[] toolbarStrings = new string[3] { "Audio", "Graphics", "System" };

	public Texture facebookTexture;

	public Texture twitterTexture;

	public Texture hyzapTexture;

	public Texture helpTexture;

	public virtual void Awake()
	{
	}

	public virtual void Start()
	{
		fpsArray = new int[Screen.width];
		currentPage = Page.Main;
		isLoading = false;
		CBUIManager.OnEnable();
		showAd = false;
		adCounter = 0;
	}

	public virtual void Update()
	{
		// Trace: showAd starts false and adCounter at 0. The first Update raises the counter to 1,
		// calls ShowInterstitial and sets showAd. With showAd true, neither branch runs again, so
		// the call happens once after each Start.
		if (!showAd)
		{
			adCounter++;
		}
		if (adCounter == 1 && !showAd)
		{
			CBUIManager.ShowInterstitial();
			showAd = true;
			adCounter = 0;
		}
	}

	public virtual void OnPostRender()
	{
		// The graph is drawn only when it is enabled and a material is assigned, because each
		// material pass must be set before the GL calls.
		if (showfpsgraph && mat != null)
		{
			GL.PushMatrix();
			// The pixel matrix makes vertex coordinates screen pixels, so sample j sits at x = j
			// with its FPS value as its height.
			GL.LoadPixelMatrix();
			for (int i = 0; i < mat.passCount; i++)
			{
				mat.SetPass(i);
				// GL.LINES joins vertices in pairs, so segments run from sample 0 to 1, 2 to 3 and
				// so on, not as one continuous line. The whole set is drawn once per material
				// pass.
				GL.Begin(GL.LINES);
				for (int j = 0; j < fpsArray.Length; j++)
				{
					GL.Vertex3(j, fpsArray[j], glDepth);
				}
				GL.End();
			}
			GL.PopMatrix();
			// Scrolling after drawing means the graph moves one pixel left for each rendered
			// frame.
			ScrollFPS();
		}
	}

	public virtual void ScrollFPS()
	{
		// Shifts every sample one slot toward index 0 and drops the oldest. For [3, 5, 7] with fps
		// 60, the result is [5, 7, 60].
		for (int i = 1; i < fpsArray.Length; i++)
		{
			fpsArray[i - 1] = fpsArray[i];
		}
		// Values of 1000 or more are not stored. The last slot then keeps its pre-shift value and
		// repeats its neighbour.
		if (fps < 1000f)
		{
			fpsArray[fpsArray.Length - 1] = (int)fps;
		}
	}

	public static bool IsBrowser()
	{
		// True only on the Windows or macOS web player platforms.
		bool flag = Application.platform == RuntimePlatform.WindowsWebPlayer;
		if (!flag)
		{
			flag = Application.platform == RuntimePlatform.OSXWebPlayer;
		}
		return flag;
	}

	public virtual void ShowLegal()
	{
		// The label appears only when IsLegal fails, in the bottom-right corner. On an 800 by 600
		// screen its box starts at (700, 580) and is 90 by 20.
		if (!IsLegal())
		{
			GUI.Label(new Rect(Screen.width - 100, Screen.height - 20, 90f, 20f), "sollevan.com");
		}
	}

	public virtual bool IsLegal()
	{
		// Any non-browser platform passes at once. In a browser, the page URL must begin with one
		// of two fixed prefixes that include the scheme, one with the www form and one without.
		bool flag = !IsBrowser();
		if (!flag)
		{
			flag = Application.absoluteURL.StartsWith("http://www.daldabex.com/");
		}
		if (!flag)
		{
			flag = Application.absoluteURL.StartsWith("http://daldabex.com/");
		}
		return flag;
	}

	public virtual void OnGUI()
	{
		// The background is painted first on every call, so pages and the loading screen draw over
		// it.
		GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), backgroundTexture);
		if (skin != null)
		{
			GUI.skin = skin;
		}
		if (!isLoading)
		{
			ShowLegal();
			// GUI.color tints every later GUI draw in this call, including the page buttons.
			GUI.color = statColor;
			switch (currentPage)
			{
			case Page.Main:
				ShowMainPage();
				break;
			case Page.Options:
				ShowSettings();
				break;
			case Page.Credits:
				ShowCredits();
				break;
			case Page.HelpPage:
				ShowHelp();
				break;
			case Page.MoreGames:
				ShowMoreGames();
				break;
			}
		}
		else
		{
			// Once loading starts, no page is drawn, so no further button can be clicked.
			GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), loadingScreen);
		}
	}

	/// <summary>
	/// Draws the main-page buttons; a level loads only when Play is clicked.
	/// </summary>
	public virtual void ShowMainPage()
	{
		// Most button widths are scaled by 1/1.4 while their heights keep the texture size. With
		// Screen.height 600, the first row sits at 600 / 1.5 - 110 = 290, the help button at 355,
		// and the Credits and Exit row at 600 / 1.5 + 30 = 430.
		GUI.DrawTexture(new Rect(15f, Screen.height - goProTexture.height + 5, goProTexture.width / 1.2f, goProTexture.height / 1.2f), goProTexture);
		if (GUI.Button(new Rect(90f, Screen.height / 1.5f - 110f, mPlay.width / 1.4f, mPlay.height), mPlay, string.Empty))
		{
			// isLoading is set before the load call, so the following OnGUI calls show the loading
			// screen instead of the menu.
			isLoading = true;
			Application.LoadLevel("CarSelect");
		}
		if (GUI.Button(new Rect(Screen.width / 2 + 5, Screen.height / 1.5f - 110f, mSettings.width / 1.4f, mSettings.height), mSettings, string.Empty))
		{
			CBUIManager.ShowInterstitial();
			currentPage = Page.Options;
		}
		if (GUI.Button(new Rect(Screen.width / 2 - helpTexture.width / 2, Screen.height / 1.5f + 20 - 65, helpTexture.width / 1.4f, helpTexture.height), helpTexture, string.Empty))
		{
			CBUIManager.ShowInterstitial();
			currentPage = Page.HelpPage;
		}
		if (GUI.Button(new Rect(15f, Screen.height / 1.5f + 20 + 10, mCredits.width / 1.4f, mCredits.height), mCredits, string.Empty))
		{
			CBUIManager.ShowInterstitial();
			currentPage = Page.Credits;
		}
		if (GUI.Button(new Rect(Screen.width / 2 - 65, Screen.height / 1.5f + 20 + 10, mExit.width / 1.4f, mExit.height), mExit, string.Empty))
		{
			Application.Quit();
		}
		// Both bottom-right buttons are placed using facebookTexture's size even though they draw
		// other textures, so changing that texture moves them.
		if (GUI.Button(new Rect(Screen.width / 2 + 45 + facebookTexture.width * 5 - 50, Screen.height - facebookTexture.height - 10, hyzapTexture.width / 1.5f, hyzapTexture.height / 1.5f), hyzapTexture, string.Empty))
		{
			CBUIManager.ShowMoreApps();
		}
		if (GUI.Button(new Rect(Screen.width / 2 + 45 + facebookTexture.width - 13, Screen.height - facebookTexture.height - 5, vicGames.width / 1.5f, vicGames.height / 1.5f), vicGames, string.Empty))
		{
			CBUIManager.ShowInterstitial();
			currentPage = Page.MoreGames;
		}
	}

	public virtual void ShowSettings()
	{
		// otherSkin styles the toolbar and tab contents. GUI.skin is set back to skin before
		// EndPage so the back button keeps the main skin.
		if (otherSkin != null)
		{
			GUI.skin = otherSkin;
		}
		// A 400 by 400 page on an 800 by 600 screen lands at x = (800 - 400) / 2 = 200 and y =
		// (600 - 400) / 5 + 75 = 115.
		BeginPage(400f, 400f);
		toolbarInt = GUILayout.Toolbar(toolbarInt, toolbarStrings);
		// Tab 0 shows the volume slider, tab 1 the current quality name and step buttons, and tab
		// 2 device information. Any other index draws nothing.
		switch (toolbarInt)
		{
		case 0:
			VolumeControl();
			break;
		case 1:
			Qualities();
			QualityControl();
			break;
		case 2:
			ShowDevice();
			break;
		}
		GUI.skin = skin;
		EndPage();
	}

	public virtual void ShowMoreGames()
	{
		// With height Screen.height + 375, BeginPage gives y = -375 / 5 + 75 = 0 and x = 0 for any
		// screen size. Positions inside the area therefore match screen coordinates.
		BeginPage(Screen.width, Screen.height + 375);
		GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), vicGamesBG);
		// Fifteen icons, moreGameIcons[0] to [14], form a five-by-three grid, so the array needs
		// at least fifteen entries. Each icon is centred at 1/6, 1/3, 1/2, 2/3 or 5/6 of the width
		// and at 1/3.75, 1/2.15 or 1/1.5 of the height. On a 1200 by 600 screen the columns are
		// 200, 400, 600, 800 and 1000 and the rows about 160, 279 and 400. Each click calls
		// ShowInterstitial, then opens a fixed store address.
		if (GUI.Button(new Rect(Screen.width / 6 - moreGameIcons[0].width / 2, Screen.height / 3.75f - moreGameIcons[0].height / 2, moreGameIcons[0].width, moreGameIcons[0].height), moreGameIcons[0], string.Empty))
		{
			CBUIManager.ShowInterstitial();
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.sollevan.carracing");
		}
		if (GUI.Button(new Rect(Screen.width / 3 - moreGameIcons[1].width / 2, Screen.height / 3.75f - moreGameIcons[1].height / 2, moreGameIcons[1].width, moreGameIcons[1].height), moreGameIcons[1], string.Empty))
		{
			CBUIManager.ShowInterstitial();
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.sollevan.nacar");
		}
		if (GUI.Button(new Rect(Screen.width / 2 - moreGameIcons[2].width / 2, Screen.height / 3.75f - moreGameIcons[2].height / 2, moreGameIcons[2].width, moreGameIcons[2].height), moreGameIcons[2], string.Empty))
		{
			CBUIManager.ShowInterstitial();
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.sollevan.sukhudukhu");
		}
		if (GUI.Button(new Rect(Screen.width / 1.5f - moreGameIcons[3].width / 2, Screen.height / 3.75f - moreGameIcons[3].height / 2, moreGameIcons[3].width, moreGameIcons[3].height), moreGameIcons[3], string.Empty))
		{
			CBUIManager.ShowInterstitial();
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.sollevan.racingcargame");
		}
		if (GUI.Button(new Rect(Screen.width / 1.2f - moreGameIcons[4].width / 2, Screen.height / 3.75f - moreGameIcons[4].height / 2, moreGameIcons[4].width, moreGameIcons[4].height), moreGameIcons[4], string.Empty))
		{
			CBUIManager.ShowInterstitial();
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.sollevan.puzzlegame");
		}
		if (GUI.Button(new Rect(Screen.width / 6 - moreGameIcons[5].width / 2, Screen.height / 2.15f - moreGameIcons[5].height / 2, moreGameIcons[5].width, moreGameIcons[5].height), moreGameIcons[5], string.Empty))
		{
			CBUIManager.ShowInterstitial();
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.sollevan.morningwalk");
		}
		if (GUI.Button(new Rect(Screen.width / 3 - moreGameIcons[6].width / 2, Screen.height / 2.15f - moreGameIcons[6].height / 2, moreGameIcons[6].width, moreGameIcons[6].height), moreGameIcons[6], string.Empty))
		{
			CBUIManager.ShowInterstitial();
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.sollevan.bestcasualgame");
		}
		if (GUI.Button(new Rect(Screen.width / 2 - moreGameIcons[7].width / 2, Screen.height / 2.15f - moreGameIcons[7].height / 2, moreGameIcons[7].width, moreGameIcons[7].height), moreGameIcons[7], string.Empty))
		{
			CBUIManager.ShowInterstitial();
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.sollevan.lalkamalneelkamal");
		}
		if (GUI.Button(new Rect(Screen.width / 1.5f - moreGameIcons[8].width / 2, Screen.height / 2.15f - moreGameIcons[8].height / 2, moreGameIcons[8].width, moreGameIcons[8].height), moreGameIcons[8], string.Empty))
		{
			CBUIManager.ShowInterstitial();
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.sollevan.jumpingjack");
		}
		if (GUI.Button(new Rect(Screen.width / 1.2f - moreGameIcons[9].width / 2, Screen.height / 2.15f - moreGameIcons[9].height / 2, moreGameIcons[9].width, moreGameIcons[9].height), moreGameIcons[9], string.Empty))
		{
			CBUIManager.ShowInterstitial();
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.sollevan.healthtips");
		}
		if (GUI.Button(new Rect(Screen.width / 6 - moreGameIcons[10].width / 2, Screen.height / 1.5f - moreGameIcons[10].height / 2, moreGameIcons[10].width, moreGameIcons[10].height), moreGameIcons[10], string.Empty))
		{
			CBUIManager.ShowInterstitial();
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.egs.fpsgame");
		}
		if (GUI.Button(new Rect(Screen.width / 3 - moreGameIcons[11].width / 2, Screen.height / 1.5f - moreGameIcons[11].height / 2, moreGameIcons[11].width, moreGameIcons[11].height), moreGameIcons[11], string.Empty))
		{
			CBUIManager.ShowInterstitial();
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.sollevan.comics");
		}
		if (GUI.Button(new Rect(Screen.width / 2 - moreGameIcons[12].width / 2, Screen.height / 1.5f - moreGameIcons[12].height / 2, moreGameIcons[12].width, moreGameIcons[12].height), moreGameIcons[12], string.Empty))
		{
			CBUIManager.ShowInterstitial();
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.sollevan.mymanager");
		}
		if (GUI.Button(new Rect(Screen.width / 1.5f - moreGameIcons[13].width / 2, Screen.height / 1.5f - moreGameIcons[13].height / 2, moreGameIcons[13].width, moreGameIcons[13].height), moreGameIcons[13], string.Empty))
		{
			CBUIManager.ShowInterstitial();
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.sollevan.birdactivity");
		}
		if (GUI.Button(new Rect(Screen.width / 1.2f - moreGameIcons[14].width / 2, Screen.height / 1.5f - moreGameIcons[14].height / 2, moreGameIcons[14].width, moreGameIcons[14].height), moreGameIcons[14], string.Empty))
		{
			CBUIManager.ShowInterstitial();
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.sollevan.yogatraining");
		}
		// The last button sits near the bottom right, offset by 1.75 times its width and 2.15
		// times its height. It opens a store search rather than a single listing.
		if (GUI.Button(new Rect(Screen.width - vicMoreGamesButton.width * 1.75f, Screen.height - vicMoreGamesButton.height * 2.15f, vicMoreGamesButton.width, vicMoreGamesButton.height), vicMoreGamesButton, string.Empty))
		{
			CBUIManager.ShowInterstitial();
			Application.OpenURL("https://play.google.com/store/search?q=sollevan&c=apps");
		}
		EndPage();
	}

	public virtual void ShowCredits()
	{
		BeginPage(Screen.width, Screen.height + 375);
		// creditSkin is applied inside the area and is not restored here. OnGUI reapplies skin at
		// the start of its next call.
		if (creditSkin != null)
		{
			GUI.skin = creditSkin;
		}
		GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), mCreditsPage);
		EndPage();
	}

	public virtual void ShowHelp()
	{
		BeginPage(Screen.width, Screen.height + 375);
		if (creditSkin != null)
		{
			GUI.skin = creditSkin;
		}
		// Uses the same full-screen layout as the credits page, with the help texture.
		GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), mHelpPage);
		EndPage();
	}

	public virtual void BeginPage(float width, float height)
	{
		// Centres the area horizontally. Vertically it uses a fifth of the spare height plus 75
		// pixels rather than half.
		GUILayout.BeginArea(new Rect((Screen.width - width) / 2f, (Screen.height - height) / 5f + 75f, width, height));
	}

	public virtual void EndPage()
	{
		// Closing the area before drawing the back button places that button in screen
		// coordinates, outside the page area's clipping.
		GUILayout.EndArea();
		if (currentPage != Page.Main)
		{
			ShowBackButton();
		}
	}

	public virtual void ShowBackButton()
	{
		// Places the button with its right edge 50 pixels and its bottom edge 5 pixels inside the
		// screen edges.
		if (GUI.Button(new Rect(Screen.width - mBack.width - 50, Screen.height - mBack.height - 5, mBack.width, mBack.height), mBack, string.Empty))
		{
			currentPage = Page.Main;
		}
	}

	public virtual void ExitGame()
	{
		AdunionUnityIns.Instance.ShowFullScreenAdCs("gameexit");
		Application.Quit();
	}

	public virtual void VolumeControl()
	{
		if (skin != null)
		{
			GUI.skin = skin;
		}
		GUILayout.Label("Volume");
		// The slider reads the global listener volume and writes it back on every call, kept
		// within 0 to 1, so the setting applies to all audio at once.
		AudioListener.volume = GUILayout.HorizontalSlider(AudioListener.volume, 0f, 1f);
	}

	public virtual void ShowDevice()
	{
		GUILayout.Label("Unity player version " + Application.unityVersion);
		GUILayout.Label("Graphics: " + SystemInfo.graphicsDeviceName + " " + SystemInfo.graphicsMemorySize + "MB\n" + SystemInfo.graphicsDeviceVersion + "\n" + SystemInfo.graphicsDeviceVendor);
		GUILayout.Label("Shadows: " + SystemInfo.supportsShadows);
		GUILayout.Label("Image Effects:" + SystemInfo.supportsImageEffects);
		GUILayout.Label("Render Textures: " + SystemInfo.supportsRenderTextures);
	}

	public virtual void Qualities()
	{
		// Finds the active quality level's name by its index in QualitySettings.names.
		GUILayout.Label(QualitySettings.names[QualitySettings.GetQualityLevel()]);
	}

	public virtual void QualityControl()
	{
		if (otherSkin != null)
		{
			GUI.skin = otherSkin;
		}
		GUILayout.BeginHorizontal();
		if (GUILayout.Button("Decrease"))
		{
			QualitySettings.DecreaseLevel();
		}
		if (GUILayout.Button("Increase"))
		{
			QualitySettings.IncreaseLevel();
		}
		GUILayout.EndHorizontal();
		// Restores the main skin after the buttons, as ShowSettings does.
		GUI.skin = skin;
	}
}
