// The start: it does the Unity player's part. At 1024x768 it registers SplashScene and GameScene,
// built as their scene files would hold them, loads SplashScene and then reads commands from
// standard input: tap NAME, wait SECONDS, screen W H, send NAME METHOD, show.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Park keeps no state of its own: scenes, objects and time live in Engine and the other static
/// stub classes. Start can run again, as the tests do, because AddScene overwrites the builders by
/// name and the next frame's level load destroys every live object before rebuilding.
/// </summary>
public static class Park
{
	// The bool parameters of the park objects' animator controllers.
	static readonly string[] flags = { "Fly", "BasketGo", "KiteGo", "StreetGlow", "DuckGo", "TeddyGo", "Slide", "FootballGo", "BeachGo" };

	static void Main ()
	{
		// The splash scene is built before the first command is read, so a command can refer to
		// its objects at once.
		Start ();
		string line;
		while ((line = Console.ReadLine ()) != null) {
			try {
				Console.Write (Do (line));
			} catch (Exception e) {
				// A failing command, such as a name that no object has, prints its message and the
				// loop goes on to the next line.
				Console.WriteLine ("{0}: {1}", line, e.Message);
			}
		}
	}

	public static void Start ()
	{
		// With the invariant culture, float.Parse in wait and the 0.00 formats in Show use a dot
		// as the decimal separator on any machine.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Screen.SetResolution (1024, 768, false);
		Engine.AddScene ("SplashScene", BuildSplashScene);
		Engine.AddScene ("GameScene", BuildGameScene);
		Application.LoadLevel ("SplashScene");
		// LoadLevel only records the name, so this frame is what destroys old objects, builds
		// SplashScene and runs the new scripts' Start.
		Engine.Frame ();
	}

	/// <summary>
	/// Runs one command; show returns the scene, the others nothing.
	/// </summary>
	public static string Do (string command)
	{
		// Repeated spaces give no empty words. An empty line gives no words at all, so
		// FirstOrDefault is null and the command does nothing.
		string[] words = command.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		string rest = string.Join (" ", words.Skip (1));
		switch (words.FirstOrDefault ()) {
		case "tap":
			// The tap lands on the centre of the object's renderer bounds, but OverlapPoint
			// returns the first object in creation order whose bounds hold that point, so an
			// earlier overlapping object takes the tap. An object without a Renderer makes
			// GetComponent return null, and bounds then throws.
			Engine.Tap (Camera.main.WorldToScreenPoint (Find (rest).GetComponent<Renderer> ().bounds.center));
			break;
		case "wait":
			// Seconds become whole frames of 1/60 s. For example, wait 0.1 gives 6 frames, wait
			// 0.0167 gives 1.002, rounded to 1, and zero or less gives none.
			for (int frames = (int)Math.Round (float.Parse (rest) / Time.deltaTime); frames > 0; frames--)
				Engine.Frame ();
			break;
		case "screen":
			// Only the stored size changes, and both numbers are required. Scripts see the new
			// size on the frames that follow.
			Screen.SetResolution (int.Parse (words [1]), int.Parse (words [2]), false);
			break;
		case "send":
			// Every word between the first and the last forms the name, so send Main Camera
			// DestroyGAds targets Main Camera. A method that no script has is reported on standard
			// error.
			Find (string.Join (" ", words.Skip (1).SkipLast (1))).SendMessage (words.Last ());
			break;
		case "show":
			return Show ();
		case null:
			break;
		default:
			return "commands: tap NAME, wait SECONDS, screen W H, send NAME METHOD, show\n";
		}
		return string.Empty;
	}

	public static GameObject Find (string name)
	{
		// The first object in creation order with the name wins, and the exception's message is
		// what Main prints.
		return Engine.Objects.FirstOrDefault (o => o.name == name) ?? throw new ArgumentException ("no object named " + name);
	}

	static string Show ()
	{
		StringBuilder text = new StringBuilder ();
		text.AppendFormat ("{0}: moves {1}, interstitials requested {2}\n", Application.loadedLevelName, PlayerPrefs.GetInt ("NumberOfMovesOnGamePlay"), GoogleMobileAdsDemoScript.InterstitialRequests);
		foreach (GameObject o in Engine.Objects) {
			Vector3 p = o.transform.position, s = o.transform.localScale;
			text.AppendFormat ("{0} [{1}] ({2:0.00}, {3:0.00}, {4:0.00}) scale ({5:0.00}, {6:0.00}, {7:0.00})", o.name, o.tag, p.x, p.y, p.z, s.x, s.y, s.z);
			Text label = o.GetComponent<Text> ();
			if (label != null)
				text.AppendFormat (" text \"{0}\"", label.text);
			Animator animator = o.GetComponent<Animator> ();
			// Flags appear only when at least one is true. GetBool gives false for a flag that was
			// never set.
			if (animator != null && flags.Any (animator.GetBool))
				text.Append (" flags " + string.Join (" ", flags.Where (animator.GetBool)));
			AudioSource source = o.GetComponent<AudioSource> ();
			if (source != null)
				text.AppendFormat (" sound {0} {1} volume {2:0.00}{3}", source.clip?.name ?? "none", source.isPlaying ? "playing" : "stopped", source.volume, source.loop ? " loop" : "");
			text.Append ('\n');
		}
		return text.ToString ();
	}

	/// <summary>
	/// The SpriteRenderer is added after the listed components. Engine starts scripts in component
	/// order, so the listed order is also the order in which their Start runs. The sprite's size in
	/// world units gives the bounds that taps hit.
	/// </summary>
	static GameObject Sprite (string name, string tag, float width, float height, params Type[] components)
	{
		GameObject o = new GameObject (name, components) { tag = tag };
		o.AddComponent<SpriteRenderer> ().sprite = new Sprite (width, height);
		return o;
	}

	static GameObject MainCamera (params Type[] components)
	{
		// Camera comes first so that Camera.main, which finds the MainCamera tag and then its
		// Camera component, always succeeds. At 1024x768 with size 5 the view spans 40/3 by 10
		// units around the origin.
		GameObject camera = new GameObject ("Main Camera", components.Prepend (typeof(Camera)).ToArray ()) { tag = "MainCamera" };
		camera.transform.position = new Vector3 (0, 0, -10);
		return camera;
	}

	static void BuildSplashScene ()
	{
		MainCamera ();
		Sprite ("Background", "Untagged", 19.2f, 10.8f, typeof(AutoStretchSprite));
		AnchorScript play = Sprite ("Play", Literals.ScenesTags.Tag_Splash, 3, 1.5f, typeof(Collider2D), typeof(PlayBtnBehavior), typeof(AnchorScript)).GetComponent<AnchorScript> ();
		play.xAnchorLocation = AnchorScript.XAnchorLocations.Center;
		play.yAnchorLocation = AnchorScript.YAnchorLocations.Center;
	}

	static void BuildGameScene ()
	{
		GameObject camera = MainCamera (typeof(CheckPOPUPValidity), typeof(FullAdLauncher), typeof(AdsLauncher), typeof(GoogleMobileAdsDemoScript), typeof(AdsFrequencyManager));
		Sprite ("Background", "Untagged", 19.2f, 10.8f, typeof(BackgroundFullScreen));
		GameObject grass = Sprite ("Grass", "Untagged", 10, 1.5f, typeof(SpriteStretch), typeof(AnchorScript));
		grass.GetComponent<SpriteStretch> ().offset = new Vector2 (0.1f, 0);
		grass.GetComponent<AnchorScript> ().xAnchorLocation = AnchorScript.XAnchorLocations.None;
		grass.GetComponent<AnchorScript> ().yAnchorLocation = AnchorScript.YAnchorLocations.Bottom;

		// The park objects on a grid of five columns, from the top left.
		AHEnums.ObjectName[] names = (AHEnums.ObjectName[])Enum.GetValues (typeof(AHEnums.ObjectName));
		GameObject[] parkObjects = new GameObject[names.Length];
		for (int i = 0; i < names.Length; i++) {
			string name = ObjectTextScript.GetEnumDescription (names [i]);
			parkObjects [i] = Sprite (name, name, 1, 0.8f, typeof(Collider2D), typeof(Animator), typeof(TextPopUp), typeof(ObjectTextScript), typeof(AnchorPercentageScript));
			// Column i % 5 and row i / 5 give percentages. For example, i = 7 gives x 15 + 12.5 *
			// 2 = 40 and y 85 - 10 = 75.
			Place (parkObjects [i], 15 + 12.5f * (i % 5), 85 - 10 * (i / 5));
		}

		GameObject popup = Sprite ("Textpopup", "Textpopup", 4, 1.2f, typeof(AudioSource), typeof(Collider2D), typeof(DestroyPopUp));
		popup.transform.position = new Vector3 (0, -1.5f, 0);
		// The RectTransform is needed because Text.rectTransform casts the transform. Setting the
		// parent keeps the world position, so the label sits where the popup is.
		GameObject label = new GameObject ("Label", typeof(RectTransform), typeof(Text), typeof(TextPopUp));
		label.transform.parent = popup.transform;
		label.GetComponent<TextPopUp> ().prefabPopUp = popup;
		camera.GetComponent<CheckPOPUPValidity> ().guiText = label.GetComponent<Text> ();
		foreach (GameObject parkObject in parkObjects)
			parkObject.GetComponent<ObjectTextScript> ().guiText = label.GetComponent<Text> ();

		Sprite ("Sound", "Untagged", 0.8f, 0.8f, typeof(Collider2D), typeof(textMusicScript)).transform.position = new Vector3 (3, -1.5f, 0);

		GameObject toolBar = new GameObject ("MusicToolBar", typeof(MusicToolBar)) { tag = "MusicToolBar" };
		for (int i = 1; i <= 3; i++) {
			// Only Music 1 carries the DefaultMusicSource tag. Buttons sit at x 70, 80 and 90
			// percent.
			GameObject button = Sprite ("Music " + i, i == 1 ? "DefaultMusicSource" : "Untagged", 1, 1, typeof(Collider2D), typeof(AudioSource), typeof(MusicToolBarButton), typeof(AnchorPercentageScript));
			button.transform.parent = toolBar.transform;
			// The clip is null when Resources/Music holds no matching WAV beside the program.
			button.GetComponent<AudioSource> ().clip = Resources.Load ("Music/Music " + i, typeof(AudioClip)) as AudioClip;
			Place (button, 60 + 10 * i, 10);
		}

		Sprite ("Home", Literals.ScenesTags.Tag_Home, 1, 1, typeof(Collider2D), typeof(PlayBtnBehavior), typeof(AnchorScript));
	}

	static void Place (GameObject o, float xPercentage, float yPercentage)
	{
		// The object must already have an AnchorPercentageScript, or the next line throws.
		AnchorPercentageScript anchor = o.GetComponent<AnchorPercentageScript> ();
		anchor.XAnchorMode = anchor.YAnchorMode = AnchorPercentageScript.AnchorPercentageMode.AnchorPercentageDefined;
		anchor.XPercentage = xPercentage;
		anchor.YPercentage = yPercentage;
	}
}
