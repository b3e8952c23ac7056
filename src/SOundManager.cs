using UnityEngine;

public class SOundManager : MonoBehaviour {
	public AudioSource btnClick;
	public AudioSource music;
	private static SOundManager _instance;

	public static SOundManager Instance
	{
		get
		{
			return _instance;
		}
	}

	void Awake () {
		// The last SOundManager to wake becomes Instance.
		_instance = this;
	}

	void Start () {
		music.mute = MusicOff ();
		music.Play ();
	}

	// "onSound" and "onMusic" are 1 while that sound is off.
	void Update () {
		music.mute = MusicOff ();
	}

	bool MusicOff ()
	{
		// Sound off also mutes the music, even while onMusic is 0.
		return PlayerPrefs.GetInt ("onMusic") == 1 || PlayerPrefs.GetInt ("onSound") == 1;
	}

	public void btnClickSOund ()
	{
		if (PlayerPrefs.GetInt ("onSound") != 1)
		{
			btnClick.Play ();
		}
	}
}
