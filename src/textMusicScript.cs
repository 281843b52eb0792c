using UnityEngine;
using UnityEngine.UI;

public class textMusicScript : MonoBehaviour 
{

	string TagName;
	AudioClip TextMusic;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

	}

	//when we click on the music play/pause symbol for each object
	//the respective object name should perform its sound
    void OnMouseDown()
    {
        // Tapping the object plays its clip through the shared popup source, not a source on this
        // object.
        RunMusic();
    }

    //function to get respective object sound
	public void RunMusic() 
	{
        //get sound data source
		AudioSource src = GetSoundComponentOfGameObject();

		Debug.Log (src);
		// The background source is turned down only when a source was found.
		if (src != null)
		{
            //reduce default sound volume to notice other object sounds
            GameObject.FindGameObjectWithTag("DefaultMusicSource").GetComponent<AudioSource>().volume = .2f;
			// Play restarts the clip from the start if it is already playing.
			src.Play ();

			// Checking whether sound details are matching to the value given in lookup table, which is used to select music tracks
            Debug.Log(string.Format("src.clip.length : {0}", src.clip.length));
            // Logs the length rounded up to whole seconds, e.g. 2.3 becomes 3, to compare against
            // the lookup table.
            Debug.Log(string.Format("src.clip.length : {0}", Mathf.CeilToInt(src.clip.length)));
		}
	}
    
	//Get audio clip from resource folder given object 
    AudioSource GetSoundComponentOfGameObject()
    {
        //Get tag name from camera object which is checked when a ray hits any object having predefined tags in scene
        TagName = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<CheckPOPUPValidity>().Tagname;

        //based on clicked tagname, get object sound clip and play respective sound
        switch (TagName)
        {
            case "Airplane":
                // Paths are relative to a Resources folder and have no file extension; a missing
                // asset gives a null clip.
                TextMusic = Resources.Load("TextSound/Airoplane", typeof(AudioClip)) as AudioClip;
                break;
            case "Basket ball":
                TextMusic = Resources.Load("TextSound/Basket ball", typeof(AudioClip)) as AudioClip;
                break;
            case "Beach ball":
                TextMusic = Resources.Load("TextSound/Beach Ball", typeof(AudioClip)) as AudioClip;
                break;
            case "Football":
                TextMusic = Resources.Load("TextSound/Football", typeof(AudioClip)) as AudioClip;
                break;
            case "Airbaloon":
                TextMusic = Resources.Load("TextSound/AirBalloon", typeof(AudioClip)) as AudioClip;
                break;
            case "Kite":
                TextMusic = Resources.Load("TextSound/Kite", typeof(AudioClip)) as AudioClip;
                break;
            case "Street Light":
                TextMusic = Resources.Load("TextSound/Street Light", typeof(AudioClip)) as AudioClip;
                break;
            case "Bench":
                TextMusic = Resources.Load("TextSound/Bench", typeof(AudioClip)) as AudioClip;
                break;   
            case "Bicycle":
                TextMusic = Resources.Load("TextSound/Bicycle", typeof(AudioClip)) as AudioClip;
                break;   
            case "Duck":
                TextMusic = Resources.Load("TextSound/Duck", typeof(AudioClip)) as AudioClip;
                break;   
            case "Icecream Cart":
                TextMusic = Resources.Load("TextSound/Icecream Kart", typeof(AudioClip)) as AudioClip;
                break;   
            case "Teddy Bear":
                TextMusic = Resources.Load("TextSound/Teddy Bear", typeof(AudioClip)) as AudioClip;
                break;   
            case "Slide":
                TextMusic = Resources.Load("TextSound/Slide", typeof(AudioClip)) as AudioClip;
                break;         
        }
        //get sound component of popup background
        AudioSource s= GameObject.FindGameObjectWithTag("Textpopup").GetComponent<AudioSource>();

        // The single Textpopup source is shared by all objects, so each tap replaces the clip of
        // the last one.
        s.clip = TextMusic;
        //return source holding the requested sound.
        return s;
		}   
    }
