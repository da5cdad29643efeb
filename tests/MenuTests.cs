// The jobs of shared/JOBS.md, run on the scene that the example host builds, with clicks at the places
// that the menu prints; the stand-ins' state is static, so the tests run one at a time and reset it.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// xUnit makes a new instance for each test, so the constructor rebuilds the scene and resets the
/// statics it lists before every test, and Dispose puts the console back afterwards.
/// </summary>
public class MenuTests : IDisposable
{
	private readonly StringWriter output = new StringWriter();

	private readonly TextWriter console = Console.Out;

	public MenuTests()
	{
		Application.platform = RuntimePlatform.WindowsPlayer;
		Application.absoluteURL = string.Empty;
		Application.loadedLevelName = null;
		Application.quitCalled = false;
		AudioListener.volume = 1f;
		ParticleRenderScript.particleIndex = 0;
		// Qualified because, with using System, a bare Object would be ambiguous with
		// System.Object.
		UnityEngine.Object.keptOnLoad.Clear();
		// Redirected before Build, Awake and Start so that their printed lines, such as the
		// Chartboost enable line, land in output for the tests to read.
		Console.SetOut(output);
		Scene.Build();
		Scene.Send("Awake");
		Scene.Send("Start");
	}

	public void Dispose()
	{
		Console.SetOut(console);
	}

	/// <summary>Runs a frame, clicking the control that the frame before printed (at its middle, or that far across); gives what it printed.</summary>
	private string Frame(string control = null, float across = 0.5f)
	{
		(float, float)? click = null;
		if (control != null)
		{
			// The trailing space keeps a control from matching a longer name that starts the same
			// way; Last throws if the frame before printed no such control.
			string line = output.ToString().Split('\n').Last(l => l.StartsWith(control + " "));
			// Takes the rectangle after the last '(', so "Toolbar Audio|Graphics|System (440, 139,
			// 400, 30)" gives 440, 139, 400 and 30.
			float[] r = line.Substring(line.LastIndexOf('(') + 1).TrimEnd(')').Split(", ").Select(float.Parse).ToArray();
			// For that toolbar with across 0.5 the click lands at (640, 154): 440 + 400 × 0.5
			// across and 139 + 30 / 2 down.
			click = (r[0] + r[2] * across, r[1] + r[3] / 2);
		}
		// Cleared only after the position is read, so the click uses where the control was printed
		// one frame earlier, and the returned text holds this frame alone.
		output.GetStringBuilder().Clear();
		Scene.Frame(click);
		return output.ToString();
	}

	private void SetPrivate(string field, object value)
	{
		// A misspelled field name makes GetField give null, and the call then throws.
		typeof(MainMenuScript).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Scene.menu, value);
	}

	[Fact]
	public void StartEnablesAdsAndTheFirstUpdateAloneShowsAnInterstitial()
	{
		// Start already ran in the constructor, so its line is in output before any frame runs.
		Assert.Contains("Chartboost: enabled", output.ToString());
		Assert.Single((Frame() + Frame() + Frame()).Split('\n'), l => l == "Chartboost: interstitial");
	}

	[Fact]
	public void MainPageDrawsItsArtAndSevenButtons()
	{
		string frame = Frame();
		foreach (string control in new[] { "DrawTexture backgroundTexture", "DrawTexture goProTexture", "Button mPlay", "Button mSettings", "Button helpTexture", "Button mCredits", "Button mExit", "Button hyzapTexture", "Button vicGames" })
		{
			Assert.Contains(control + " (", frame);
		}
		// The main page must not draw the Back button.
		Assert.DoesNotContain("mBack", frame);
	}

	[Fact]
	public void PlayLoadsCarSelectBehindTheLoadingScreen()
	{
		Frame();
		Frame("Button mPlay");
		Assert.Equal("CarSelect", Application.loadedLevelName);
		string frame = Frame();
		Assert.Contains("DrawTexture loadingScreen", frame);
		Assert.DoesNotContain("Button", frame);
	}

	[Theory]
	[InlineData("Button mSettings", "Toolbar Audio|Graphics|System (440, 139, 400, 30)")]
	[InlineData("Button helpTexture", "DrawTexture mHelpPage")]
	[InlineData("Button mCredits", "DrawTexture mCreditsPage")]
	[InlineData("Button vicGames", "DrawTexture vicGamesBG")]
	public void PageOpensAfterAnInterstitialAndBackReturnsToMain(string button, string shown)
	{
		Frame();
		// The interstitial prints in the same frame as the click, and the page appears only in the
		// frame after it.
		Assert.Contains("Chartboost: interstitial", Frame(button));
		string page = Frame();
		Assert.Contains(shown, page);
		Assert.DoesNotContain("Button mPlay", page);
		Frame("Button mBack");
		Assert.Contains("Button mPlay", Frame());
	}

	[Fact]
	public void SettingsSetsTheVolumeAndShowsTheSystem()
	{
		Frame();
		Frame("Button mSettings");
		Frame();
		// A click a quarter of the way across makes the stub slider return left + (right − left) ×
		// 0.25, which the test expects to be 0.25.
		Frame("HorizontalSlider", 0.25f);
		Assert.Equal(0.25f, AudioListener.volume);
		// At 5/6 across the three-tab toolbar, the hit gives 0.833 × 3 = 2.5, which truncates to
		// index 2, System.
		Frame("Toolbar", 5f / 6f);
		string frame = Frame();
		// The doubled backslashes match GUILayout.Label in the stub, which prints each newline as
		// \n.
		foreach (string label in new[] { "Unity player version stand-in engine", "Graphics: none 0MB\\nno graphics device\\nstand-in engine", "Shadows: False", "Image Effects:False", "Render Textures: False" })
		{
			Assert.Contains("Label " + label + " (", frame);
		}
	}

	[Fact]
	public void SettingsStepsTheQualityAndStopsAtBothEnds()
	{
		Frame();
		Frame("Button mSettings");
		Frame();
		// A middle click on the toolbar gives 0.5 × 3 = 1.5, which truncates to index 1, Graphics.
		Frame("Toolbar");
		// The quality level is static and not reset by the constructor, so six decreases bring any
		// starting level down to 0, Fastest, where the stub clamps it.
		for (int i = 0; i < QualitySettings.names.Length; i++)
		{
			Frame("Button Decrease");
		}
		Assert.Contains("Label Fastest (", Frame());
		Frame("Button Increase");
		Assert.Contains("Label Fast (", Frame());
		// From Fast (1), six increases clamp at the last of the six names, Fantastic.
		for (int i = 0; i < QualitySettings.names.Length; i++)
		{
			Frame("Button Increase");
		}
		Assert.Contains("Label Fantastic (", Frame());
	}

	[Fact]
	public void ExitQuitsAndHyzapShowsMoreApps()
	{
		Frame();
		Assert.Contains("Chartboost: more apps", Frame("Button hyzapTexture"));
		Frame("Button mExit");
		Assert.True(Application.quitCalled);
	}

	[Fact]
	public void MoreGamesIconsOpenTheirOwnStorePages()
	{
		Frame();
		Frame("Button vicGames");
		Frame();
		string[] urls = new string[15];
		for (int i = 0; i < urls.Length; i++)
		{
			string frame = Frame("Button moreGameIcons[" + i + "]");
			Assert.Contains("Chartboost: interstitial", frame);
			// Single demands exactly one OpenURL line for each icon click.
			urls[i] = frame.Split('\n').Single(l => l.StartsWith("OpenURL "));
		}
		Assert.Equal(15, urls.Distinct().Count());
		Assert.Equal("OpenURL https://play.google.com/store/apps/details?id=com.sollevan.carracing", urls[0]);
		Assert.Equal("OpenURL https://play.google.com/store/apps/details?id=com.sollevan.yogatraining", urls[14]);
		Assert.Contains("OpenURL https://play.google.com/store/search?q=sollevan&c=apps", Frame("Button vicMoreGamesButton"));
	}

	[Theory]
	[InlineData(RuntimePlatform.WindowsWebPlayer, "http://example.org/menu", true)]
	[InlineData(RuntimePlatform.OSXWebPlayer, "http://example.org/menu", true)]
	[InlineData(RuntimePlatform.WindowsWebPlayer, "http://www.daldabex.com/menu", false)]
	[InlineData(RuntimePlatform.OSXWebPlayer, "http://daldabex.com/menu", false)]
	[InlineData(RuntimePlatform.WindowsPlayer, "http://example.org/menu", false)]
	public void SiteLabelShowsOnlyOnAWebPlayerElsewhere(RuntimePlatform platform, string url, bool shown)
	{
		Application.platform = platform;
		Application.absoluteURL = url;
		// The constructor resets the platform and address, so each case sets them before the first
		// frame; web players on another host expect the label, while daldabex.com, with or without
		// www, and the desktop player expect none, on both the main and credits pages.
		Assert.Equal(shown, Frame().Contains("Label sollevan.com (1180, 700, 90, 20)"));
		Frame("Button mCredits");
		Assert.Equal(shown, Frame().Contains("Label sollevan.com ("));
	}

	[Fact]
	public void ExitGameShowsTheExitAdThenQuits()
	{
		// Called directly, outside any frame.
		Scene.menu.ExitGame();
		Assert.EndsWith("Adunion: full-screen ad at gameexit\nQuit\n", output.ToString());
		Assert.True(Application.quitCalled);
	}

	[Fact]
	public void FpsGraphScrollsOnlyWhileShownWithAMaterial()
	{
		int[] samples = { 1, 2, 3 };
		// The menu is given this same array, so its scrolling shows up in samples.
		SetPrivate("fpsArray", samples);
		SetPrivate("fps", 42f);
		Scene.Send("OnPostRender", Scene.menu);
		SetPrivate("showfpsgraph", true);
		Scene.menu.mat = null;
		Scene.Send("OnPostRender", Scene.menu);
		Assert.Equal(new[] { 1, 2, 3 }, samples);
		Scene.menu.mat = new Material();
		Scene.Send("OnPostRender", Scene.menu);
		// Only with the graph shown and a material set do the samples shift left and take the
		// current fps, 42, as the last entry.
		Assert.Equal(new[] { 2, 3, 42 }, samples);
		SetPrivate("fps", 1000f);
		// Called directly, without OnPostRender's checks; the test expects the shift while 1000
		// does not replace the last 42.
		Scene.menu.ScrollFPS();
		Assert.Equal(new[] { 3, 42, 42 }, samples);
	}

	[Fact]
	public void MusicPlaysLoopedAtFullVolumeAndStaysAcrossLoads()
	{
		// Index 1 is MainSound because Build adds the menu, the sound and the particle style in
		// that order.
		MainSound sound = (MainSound)Scene.behaviours[1];
		// Lowered first, so the assert below shows that Awake sets the volume back to 1.
		sound.audio.volume = 0.5f;
		Scene.Send("Awake", sound);
		Assert.EndsWith("Audio Playing True\n", output.ToString());
		Assert.Equal("mainSound", sound.audio.clip.name);
		Assert.Equal(1f, sound.audio.volume);
		Assert.True(sound.audio.loop);
		Assert.Contains(sound.gameObject, UnityEngine.Object.keptOnLoad);
	}

	[Fact]
	public void ParticleStylesFollowTheSharedIndexAndStyleTwoKeepsTheRest()
	{
		// Style 0 comes from the index the constructor resets; style 2 is expected to keep style
		// 1's material and values and change only the render mode.
		Assert.Contains("Particles Billboard mats[0] energy 1.5-2 size 1-2 emission 20-30\n", Frame());
		ParticleRenderScript.particleIndex = 1;
		Assert.Contains("Particles HorizontalBillboard mats[1] energy 0.1-0.2 size 0.01-0.03 emission 0.25-0.5\n", Frame());
		ParticleRenderScript.particleIndex = 2;
		Assert.Contains("Particles VerticalBillboard mats[1] energy 0.1-0.2 size 0.01-0.03 emission 0.25-0.5\n", Frame());
	}

	[Fact]
	public void ParticleEmitterOfAnotherTypeIsNotFound()
	{
		GameObject other = new GameObject("Other");
		other.AddComponent<ParticleRenderer>();
		// A plain ParticleEmitter rather than the EllipsoidParticleEmitter that Build adds, and
		// Start, sent only to this new script, is expected to report the emitter as missing.
		other.AddComponent<ParticleEmitter>();
		Scene.Send("Start", other.AddComponent<ParticleRenderScript>());
		Assert.EndsWith("pe is null\n", output.ToString());
	}
}
