using UnityEngine;
using UnityEngine.UI;

public class GUIManager : MonoBehaviour {


	#region public Page Refs
	public GameObject QuitScreen;
	public GameObject HelpScreen;
	public GameObject MainScreen;
	public GameObject SettingsScreen;
	public GameObject LoadingScreen;
	public GameObject LevelScreen;
	public GameObject WavScreen;

	public GameObject soundOn;
	public GameObject soundOff;
	
	public GameObject musicOn;
	public GameObject musicOff;
	public string moreURl;
	public string rateURL;
	public string shreURl;
	public bool noAds;
	public bool tempState;

	public GameObject levelLoadFadeObj;
	public GameObject[] missionImgs;
	public Button[] missionbtns;
	public GameObject[] wavImgs;
	public Button[] wavbtns;

	#endregion

	#region public variables

	public enum mainState{
		main=0,quit=1,setting=2,help=3,mission=4,wav=5,loading=6
	}
	public mainState CurrentState;
	public mainState lastState;

	#endregion

	#region private variables

	private GameObject adsplugin;

	int lvlmision;
	bool zero=true;


	#endregion
	// Use this for initialization
	void Start () {
		adsplugin = GameObject.Find ("ADS"); 
		
		int m=PlayerPrefs.GetInt("mission_no");
		int w=PlayerPrefs.GetInt("Current_wav");
		
		lvlmision=PlayerPrefs.GetInt("LevelMission");
		Debug.Log("Level Mission No:="+lvlmision+"Misssion no="+m);
		if(lvlmision>0)

		{

			for (int i=0; i<=lvlmision; i++)
			{
				missionImgs[i].SetActive(false);
				missionbtns[i].enabled=true;
			}
			
			
		}
		
		else
		{

			
			missionImgs[0].SetActive(false);
			missionbtns[0].enabled=true;
		}
		
		
		
		for (int i=0; i<=PlayerPrefs.GetInt("Current_wav"); i++)
		{
			
			wavImgs[i].SetActive(false);
			wavbtns[i].enabled=true;
			
			
		}
		
		if(PlayerPrefs.GetInt("SavedState")==0)
		{
			CurrentState=mainState.main;
		}
		
		else if((w>0)&&(w<=5) &&(PlayerPrefs.GetInt("SavedState") == 1))
		{
			CurrentState=mainState.wav;
			
		}
		else if((w==0)&&(PlayerPrefs.GetInt("Newmission")==1))
		{
			CurrentState=mainState.mission;
			
		}
		
			
			Handheld.Vibrate();
		
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			if(CurrentState==mainState.main)
			{
				CurrentState=mainState.quit;
			}
			else if(CurrentState==mainState.help)
			{
				
				CurrentState=mainState.main;
			}
			else if(CurrentState==mainState.setting)
			{
				CurrentState=mainState.main;
				
			}			
			else if(CurrentState==mainState.mission)
			{
				
				CurrentState=mainState.main;
				
			}
			else if(CurrentState==mainState.wav)
			{
				CurrentState=mainState.mission;
				
				
			}
		}
		switch(CurrentState)
		{
		case mainState.main:
			
			if(MainScreen.activeSelf==false)
			{
				HelpScreen.SetActive(false);
				SettingsScreen.SetActive(false);
				QuitScreen.SetActive(false);
				LevelScreen.SetActive(false);
				LoadingScreen.SetActive(false);
				WavScreen.SetActive(false);
				MainScreen.SetActive(true);
			}
			break;
		case mainState.quit:
			if(QuitScreen.activeSelf==false)
			{
				
				HelpScreen.SetActive(false);
				SettingsScreen.SetActive(false);
				MainScreen.SetActive(false);
				LevelScreen.SetActive(false);
				LoadingScreen.SetActive(false);
				WavScreen.SetActive(false);
				QuitScreen.SetActive(true);

				AdsScript.AdsScriptIns._ADInterstitialShow();
			}
			break;
		case mainState.help:
			if(HelpScreen.activeSelf==false)
			{
				
				SettingsScreen.SetActive(false);
				MainScreen.SetActive(false);
				QuitScreen.SetActive(false);
				LevelScreen.SetActive(false);
				LoadingScreen.SetActive(false);
				WavScreen.SetActive(false);
				HelpScreen.SetActive(true);

			}
			break;
		case mainState.setting:
			if(SettingsScreen.activeSelf==false)
			{
				MainScreen.SetActive(false);
				QuitScreen.SetActive(false);
				HelpScreen.SetActive(false);
				LoadingScreen.SetActive(false);
				LevelScreen.SetActive(false);
				WavScreen.SetActive(false);

				SettingsScreen.SetActive(true);

				
			}
			break;
		case mainState.mission:
			
			if(LevelScreen.activeSelf==false)
			{
				MainScreen.SetActive(false);
				QuitScreen.SetActive(false);
				HelpScreen.SetActive(false);
				LoadingScreen.SetActive(false);
				SettingsScreen.SetActive(false);
				WavScreen.SetActive(false);
				LevelScreen.SetActive(true);

			}
			break;
		case mainState.loading:
			
			if(LoadingScreen.activeSelf==false)
			{
				MainScreen.SetActive(false);
				QuitScreen.SetActive(false);
				HelpScreen.SetActive(false);
				SettingsScreen.SetActive(false);
				LevelScreen.SetActive(false);
				WavScreen.SetActive(false);
				LoadingScreen.SetActive(true);
				
			}
			break;
			
		case mainState.wav:
			
			if(WavScreen.activeSelf==false)
			{
				MainScreen.SetActive(false);
				QuitScreen.SetActive(false);
				HelpScreen.SetActive(false);
				SettingsScreen.SetActive(false);
				LevelScreen.SetActive(false);
				LoadingScreen.SetActive(false);

				WavScreen.SetActive(true);
				
				
			}
			break;
			
			
		}
		
	}

	#region public callback functions

	public void playClicked()
	{
		SOundManager.Instance.btnClickSOund ();

		lastState = CurrentState;
		CurrentState = mainState.mission;
		if (PlayerPrefs.GetInt ("no_ads") != 1)
		{
			
			AdsScript.AdsScriptIns._ADUnityShow();
		}
		
	}
	public void HomeClicked()
	{
		SOundManager.Instance.btnClickSOund ();
		
		if (PlayerPrefs.GetInt ("SavedState") == 1) {
			PlayerPrefs.SetInt ("SavedState", 0);				//Saved in PlayerPrefs as false in Main menu
			PlayerPrefs.Save ();
		}
		
		
		Application.LoadLevel (0);
		if (PlayerPrefs.GetInt ("no_ads") != 1)
		{
			
			AdsScript.AdsScriptIns._ADUnityShow();
		}
		lastState = CurrentState;
	}
	public void OnSettingClicked()
	{
		SOundManager.Instance.btnClickSOund ();

		lastState = CurrentState;
		CurrentState = mainState.setting;
		
	}
	public void OnHelpClicked()
	{
		SOundManager.Instance.btnClickSOund ();
		lastState = CurrentState;
		CurrentState = mainState.help;
	}


	public void OnbackClicked()
	{
		SOundManager.Instance.btnClickSOund ();
		if(CurrentState==mainState.main)
		{
			CurrentState=mainState.quit;
		}
		else if(CurrentState==mainState.mission)
		{
			CurrentState=mainState.main;
		}
		else if(CurrentState==mainState.wav)
		{
			CurrentState=mainState.mission;
			
			
		}
		else if(CurrentState==mainState.setting)
		{
			CurrentState=mainState.main;
			
		}	
		AdsScript.AdsScriptIns._ADInterstitialShow();

	}

	public void YesQuit()
	{
		
		PlayerPrefs.SetInt("SavedState",0);
		PlayerPrefs.Save();

		Application.Quit();
		
	}
	
	public void NoQuit()
	{
		SOundManager.Instance.btnClickSOund ();
		CurrentState=mainState.main;
		
	}
	public void soundoff()
	{
		SOundManager.Instance.btnClickSOund ();
		
		PlayerPrefs.SetInt("onSound", 1);
		PlayerPrefs.Save();

		soundOn.SetActive (true);
		soundOff.SetActive (false);
		
	}
	public void soundon()
	{
		SOundManager.Instance.btnClickSOund ();
		
		PlayerPrefs.SetInt("onSound", 0);
		PlayerPrefs.Save();

		soundOn.SetActive (false);
		soundOff.SetActive (true);
		
		if(musicOn.activeSelf)
		{
			
			PlayerPrefs.SetInt("onMusic", 0);
			PlayerPrefs.Save();
			
			musicOn.SetActive (false);
			musicOff.SetActive (true);
			
		}
		
	}

	public void OnRateClicked()
	{
		SOundManager.Instance.btnClickSOund ();
		Application.OpenURL (rateURL);
	}
	public void OnMoreClicked()
	{
		SOundManager.Instance.btnClickSOund ();
		Application.OpenURL (moreURl);
	}
	public void OnShareClicked()
	{
		SOundManager.Instance.btnClickSOund ();
		#if UNITY_ANDROID
		SocialNetworks.ShareURL ("I am enjoying Zombie Defence War ", shreURl);
		#endif
	}
	
	public void onMissionClicked(int mission)
	{
		SOundManager.Instance.btnClickSOund ();

		if(PlayerPrefs.GetInt("current_mission")==0)
		{
			zero=true;
		}
		else
		{
			zero=false;
		}
		
		PlayerPrefs.SetInt("current_mission",mission);
		PlayerPrefs.Save();
		
		
		for (int a=0; a<=wavbtns.Length-1; a++)
		{
			wavImgs[a].SetActive(true);
			wavbtns[a].enabled=false;
			
		}
		
		if((PlayerPrefs.GetInt("current_mission") >= 0)&& (PlayerPrefs.GetInt( "current_mission") == PlayerPrefs.GetInt("LevelMission")))
		{
			
			for (int b=0; b<=PlayerPrefs.GetInt("Current_wav"); b++)
			{
				
				wavImgs[b].SetActive(false);
				wavbtns[b].enabled=true;
				
				
			}
			
		}
		Debug.Log("Wav Current:="+PlayerPrefs.GetInt("Current_wav"));
		
		if(((PlayerPrefs.GetInt("current_mission") <= PlayerPrefs.GetInt("mission_no"))) && (PlayerPrefs.GetInt("mission_no") >= 0)&&(!zero))
		{
			
			for (int c=0; c<=wavbtns.Length-1; c++)
			{
				wavImgs[c].SetActive(false);
				wavbtns[c].enabled=true;
				
			}
			
		}
		
		  wavImgs[0].SetActive(false);
	       wavbtns[0].enabled=true;
		
		lastState = CurrentState;
		CurrentState = mainState.wav;

	}
	public void OnWavClicked(int wav)
	{
		SOundManager.Instance.btnClickSOund ();
		PlayerPrefs.SetInt("Current_wav",wav);
		PlayerPrefs.Save();
		
		lastState = CurrentState;
		CurrentState = mainState.loading;
		Application.LoadLevel(1);
		
	}

	public void Music_on()
	{
		SOundManager.Instance.btnClickSOund ();
		
		PlayerPrefs.SetInt("onMusic", 0);
		PlayerPrefs.Save();
		
		musicOn.SetActive (false);
		musicOff.SetActive (true);
		
	}
	
	public void Music_off()
	{
		SOundManager.Instance.btnClickSOund ();
		
		PlayerPrefs.SetInt("onMusic", 1);
		PlayerPrefs.Save();
		
		musicOn.SetActive (true);
		musicOff.SetActive (false);
	}

	private void OnApplicationQuit()
	{
		PlayerPrefs.SetInt("SavedState",0);
		PlayerPrefs.Save();
		
		PlayerPrefs.SetInt("SavedState",0);
		PlayerPrefs.Save();
	}
	#endregion

	#region public functions

	private static GUIManager Instance
	{
		get { return instance; }
	}
	void Awake() {
		instance = this;
	}
	#endregion
	public static GUIManager instance;
}
