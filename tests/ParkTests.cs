// One test a job of shared/jobs.md, then the rules those jobs rest on. Each drives the example's
// scenes with its own commands; the engine has one scene, so nothing runs in parallel.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Objects are rebuilt by each Park.Start, but Screen, PlayerPrefs and the interstitial counter are
/// static and carry over from test to test.
/// </summary>
public class ParkTests
{
	/// <summary>
	/// Zipped in Job3 with a direction each: Airplane left, Football right, Beach ball up,
	/// Airbaloon down.
	/// </summary>
	static readonly string[] jumpers = { "Airplane", "Football", "Beach ball", "Airbaloon" };

	/// <summary>
	/// Output is dropped. Do does not catch exceptions, so a bad name fails the test.
	/// </summary>
	static void Run (params string[] commands)
	{
		foreach (string command in commands)
			Park.Do (command);
	}

	static void OpenGame ()
	{
		Park.Start ();
		// Three seconds is 180 frames, which passes the intro flags that Job4 shows ending by
		// about 2.6 s.
		Run ("tap Play", "wait 3");
	}

	static Vector3 Position (string name) => Park.Find (name).transform.position;

	static string Label => Park.Find ("Label").GetComponent<Text> ().text;

	static AudioSource Sound (string name) => Park.Find (name).GetComponent<AudioSource> ();

	static bool Flag (string name, string flag) => Park.Find (name).GetComponent<Animator> ().GetBool (flag);

	[Fact]
	public void Job1_PlayOpensTheGameAndHomeGoesBack ()
	{
		Park.Start ();
		Assert.Equal ("SplashScene", Application.loadedLevelName);
		// A tenth of a second is 6 frames, enough for the level that was asked for to load on the
		// next frame.
		Run ("tap Play", "wait 0.1");
		Assert.Equal ("GameScene", Application.loadedLevelName);
		Run ("tap Home", "wait 0.1");
		Assert.Equal ("SplashScene", Application.loadedLevelName);
		Assert.NotNull (Park.Find ("Play"));
	}

	[Fact]
	public void Job2_TappingAnObjectShowsAndSpeaksItsNameForTwoSeconds ()
	{
		OpenGame ();
		Run ("tap Kite", "wait 0.3");
		Assert.Equal ("Kite", Label);
		Assert.True (Flag ("Kite", "KiteGo"));
		Assert.Equal ("Kite", Sound ("Textpopup").clip.name);
		Assert.True (Sound ("Textpopup").isPlaying);
		Assert.Equal (0.2f, Sound ("Music 1").volume);
		// This makes 2.3 s since the tap, beyond the two seconds.
		Run ("wait 2");
		Assert.Equal (string.Empty, Label);
		Assert.False (Flag ("Kite", "KiteGo"));
	}

	[Fact]
	public void Job3_MovingObjectsGoPointEightAwayAndEndWhereTheyStarted ()
	{
		OpenGame ();
		foreach (var (name, direction) in jumpers.Zip (new[] { new Vector3 (-1, 0, 0), new Vector3 (1, 0, 0), new Vector3 (0, 1, 0), new Vector3 (0, -1, 0) })) {
			Vector3 start = Position (name);
			float farthest = 0;
			Run ("tap " + name);
			// 150 frames is 2.5 s, and each wait 0.0167 rounds to exactly one frame.
			for (int frame = 0; frame < 150; frame++) {
				Run ("wait 0.0167");
				Vector3 moved = Position (name) - start;
				// The x and y dot product with the direction measures progress away from the start
				// along that direction only.
				farthest = Math.Max (farthest, moved.x * direction.x + moved.y * direction.y);
			}
			Assert.Equal (0.8f, farthest, 3);
			// Vector3 equality here is exact, field by field, so the move must end on its start
			// with no rounding left.
			Assert.Equal (start, Position (name));
		}
		// A second tap during the move keeps the start position.
		Vector3 home = Position ("Beach ball");
		// The second tap comes 9 frames into the move.
		Run ("tap Beach ball", "wait 0.15", "tap Beach ball", "wait 3");
		Assert.Equal (home, Position ("Beach ball"));
	}

	[Fact]
	public void Job4_IntroFlagsGoOnAfterATenthAndOffTwoAndAHalfSecondsLater ()
	{
		Park.Start ();
		Run ("tap Play", "wait 0.05");
		Assert.False (Flag ("Duck", "DuckGo"));
		Run ("wait 0.1");
		string[] names = Enum.GetValues<AHEnums.ObjectName> ().Select (name => ObjectTextScript.GetEnumDescription (name)).ToArray ();
		Assert.All (names, name => Assert.True (Flag (name, "Fly") && Flag (name, "BeachGo")));
		Run ("wait 2.5");
		Assert.All (names, name => Assert.False (Flag (name, "Fly") || Flag (name, "BeachGo")));
		Assert.False (Camera.main.GetComponent<CheckPOPUPValidity> ().IsAnimate);
	}

	[Fact]
	public void Job5_TheSoundSymbolReplaysTheLastName ()
	{
		OpenGame ();
		Run ("tap Duck", "wait 2.5");
		Assert.False (Sound ("Textpopup").isPlaying);
		Run ("tap Sound", "wait 0.1");
		Assert.Equal ("Duck", Sound ("Textpopup").clip.name);
		Assert.True (Sound ("Textpopup").isPlaying);
	}

	[Fact]
	public void Job6_TheToolbarPlaysOneTrackAtATime ()
	{
		OpenGame ();
		Assert.True (Sound ("Music 1").isPlaying && Sound ("Music 1").loop);
		Run ("tap Music 3", "wait 0.1");
		Assert.False (Sound ("Music 1").isPlaying);
		Assert.True (Sound ("Music 3").isPlaying && Sound ("Music 3").loop);
		Assert.False (Sound ("Music 2").isPlaying);
	}

	[Fact]
	public void Job7_TheFourthCountedTapRequestsAFullScreenAd ()
	{
		OpenGame ();
		// The counter is static and keeps the requests of earlier tests, so only the difference is
		// checked.
		int before = GoogleMobileAdsDemoScript.InterstitialRequests;
		// Each 2.5 s wait outlasts the two-second name, since taps during a name are ignored, as
		// the last tests show.
		Run ("tap Kite", "wait 2.5", "tap Duck", "wait 2.5", "tap Kite", "wait 2.5");
		Assert.Equal (4, PlayerPrefs.GetInt ("NumberOfMovesOnGamePlay"));
		Assert.Equal (before, GoogleMobileAdsDemoScript.InterstitialRequests);
		Run ("tap Slide");
		Assert.Equal (5, PlayerPrefs.GetInt ("NumberOfMovesOnGamePlay"));
		Run ("wait 0.0167");
		Assert.Equal (before + 1, GoogleMobileAdsDemoScript.InterstitialRequests);
		Assert.Equal (0, PlayerPrefs.GetInt ("NumberOfMovesOnGamePlay"));
	}

	[Fact]
	public void Job8_AnInterstitialEveryThirtySecondsUntilDestroyGAds ()
	{
		Park.Start ();
		Run ("tap Play", "wait 0.1");
		int before = GoogleMobileAdsDemoScript.InterstitialRequests;
		// This is 1788 frames, and the next 0.2 s adds 12 more, reaching 30 s.
		Run ("wait 29.8");
		Assert.Equal (before, GoogleMobileAdsDemoScript.InterstitialRequests);
		Run ("wait 0.2");
		Assert.Equal (before + 1, GoogleMobileAdsDemoScript.InterstitialRequests);
		Run ("wait 30");
		Assert.Equal (before + 2, GoogleMobileAdsDemoScript.InterstitialRequests);
		Run ("send Main Camera DestroyGAds", "wait 60");
		Assert.Null (Camera.main.GetComponent<GoogleMobileAdsDemoScript> ());
		Assert.Equal (before + 2, GoogleMobileAdsDemoScript.InterstitialRequests);
	}

	[Fact]
	public void Job9_TappingThePopupClearsItAndSlidesItDown ()
	{
		OpenGame ();
		Run ("tap Kite", "wait 0.3", "tap Textpopup");
		Assert.Equal (string.Empty, Label);
		Run ("wait 0.25");
		// The popup has left its -1.5 start but has not yet reached -5.
		Assert.InRange (Position ("Textpopup").y, -4.9f, -1.6f);
		Assert.Equal (0f, Position ("Textpopup").x);
		// It holds the name sound, so it stays, and a tap after a late dismiss still shows a name.
		Run ("wait 2.3", "tap Textpopup", "wait 0.6", "tap Duck", "wait 0.3");
		Assert.Equal (-5f, Position ("Textpopup").y);
		Assert.Equal ("Duck", Label);
		Assert.Equal ("Duck", Sound ("Textpopup").clip.name);
	}

	[Fact]
	public void Job10_SpritesSitWhereTheyAreAnchoredAndBackgroundsFollowTheScreen ()
	{
		Park.Start ();
		Assert.Equal (new Vector3 (0, 0, 0), Position ("Play"));
		Run ("tap Play", "wait 0.1");
		// The left edge is -20/3, about -6.667, and the top is 5. Half of the 1 by 1 sprite inside
		// each gives -6.1666665 and 4.5.
		Assert.Equal (new Vector3 (-6.1666665f, 4.5f, 0), Position ("Home"));
		// Across a width of 40/3, x = 2 is 65 percent and y = 2.5 is 75 percent, so Kite is in
		// column 4, row 1, of the grid.
		Assert.Equal (2f, Position ("Kite").x, 4);
		Assert.Equal (2.5f, Position ("Kite").y, 4);
		// -9 is one unit in front of the camera at z = -10.
		Assert.Equal (-9f, Position ("Kite").z, 4);
		// Screen width 40/3 over the Grass sprite's width of 10, plus the 0.1 offset that
		// BuildGameScene sets.
		Assert.Equal (40f / 3 / 10 + 0.1f, Park.Find ("Grass").transform.localScale.x, 4);
		GameObject marker = new GameObject ("Marker", typeof(AnchorPercentageScript));
		marker.transform.position = new Vector3 (0, 2, 0);
		marker.GetComponent<AnchorPercentageScript> ().XAnchorMode = AnchorPercentageScript.AnchorPercentageMode.AnchorPercentageDefined;
		Run ("wait 0.1");
		// Only the X mode was set, and y is expected to stay where the marker was put.
		Assert.Equal (2f, Position ("Marker").y, 4);
		Run ("screen 1280 720", "wait 0.1");
		// At 1280x720 the view is 10 * 1280 / 720 = 160/9 wide and 10 high. Both ratios come to
		// about 0.926.
		Assert.Equal (160f / 9 / 19.2f, Park.Find ("Background").transform.localScale.x, 4);
		Assert.Equal (10 / 10.8f, Park.Find ("Background").transform.localScale.y, 4);
		// Screen is static, so the default size is restored for later tests.
		Run ("screen 1024 768");
	}

	[Fact]
	public void Job11_ObjectsAreNamedAndTaggedWithTheirDisplayNames ()
	{
		Assert.Equal ("Teddy Bear", ObjectTextScript.GetEnumDescription (AHEnums.ObjectName.TeddyBear));
		Assert.Equal ("Icecream Cart", CheckPOPUPValidity.GetEnumDescription (AHEnums.ObjectName.IcecreamCart));
		OpenGame ();
		Assert.Equal ("Teddy Bear", Park.Find ("Teddy Bear").tag);
	}

	[Fact]
	public void TapsAreIgnoredWhileANameShows ()
	{
		OpenGame ();
		Run ("tap Kite", "wait 0.3", "tap Duck", "wait 0.3");
		Assert.Equal ("Kite", Label);
		Assert.False (Flag ("Duck", "DuckGo"));
		Run ("wait 2", "tap Duck", "wait 0.3");
		Assert.Equal ("Duck", Label);
	}

	[Fact]
	public void ThePlayingToolbarButtonIsToggledOff ()
	{
		OpenGame ();
		Run ("tap Music 1", "wait 0.1");
		Assert.False (Sound ("Music 1").isPlaying);
		Run ("tap Music 1", "wait 0.1");
		Assert.True (Sound ("Music 1").isPlaying);
	}

	[Fact]
	public void AutoStretchSpriteCoversTheScreenWithOrWithoutTheAspect ()
	{
		Park.Start ();
		Vector3 scale = Park.Find ("Background").transform.localScale;
		Assert.Equal (scale.x, scale.y);
		// At 1024x768 the height ratio 10/10.8, about 0.926, exceeds the width ratio (40/3)/19.2,
		// about 0.694. Keeping the aspect takes the larger ratio for both axes, so the screen
		// stays covered.
		Assert.Equal (10 / 10.8f, scale.y, 4);
		Park.Find ("Background").GetComponent<AutoStretchSprite> ().KeepAspectRatio = false;
		Run ("wait 0.1");
		Assert.Equal (40f / 3 / 19.2f, Park.Find ("Background").transform.localScale.x, 4);
		Assert.Equal (10 / 10.8f, Park.Find ("Background").transform.localScale.y, 4);
	}

	[Fact]
	public void AnAnchorAxisSetToNoneKeepsItsPosition ()
	{
		OpenGame ();
		// The Grass sprite is 1.5 high, so its centre sits 0.75 above the bottom edge at -5. x is
		// not anchored and stays at 0.
		Assert.Equal (new Vector3 (0, -5 + 0.75f, 0), Position ("Grass"));
	}

	[Fact]
	public void AMemberWithoutADescriptionGivesItsOwnName ()
	{
		Assert.Equal ("AdVisible", ObjectTextScript.GetEnumDescription (AHEnums.ShowGAds.AdVisible));
		Assert.Equal ("Restored", CheckPOPUPValidity.GetEnumDescription (AHEnums.UpgradeMode.Restored));
	}
}
