/*
 * Runs one mission-and-wave round. It reads the saved mission and wave from PlayerPrefs and picks
 * a kill target. Each frame it shows the panel for CurrentState, refreshes the kill and score
 * text, and checks whether the kill count has reached the target. Reaching the target queues
 * DelayAfterCompleteWindow, which shows an ad and sets the complete state; the next Update then
 * shows the complete panel and freezes time. UI buttons call the public handlers, which change
 * CurrentState, Time.timeScale and PlayerPrefs, or load scenes. The kill counter is static, and
 * Instance exposes the component whose Awake ran last.
 */
using UnityEngine;
using UnityEngine.UI;
public class GameManager : MonoBehaviour
{
    public GameObject playScreen;
    public  GameObject pauseScreen;
    public  GameObject GameFailScreen;
    public  GameObject GameCompleteScreen;
	public GameObject missionObjectivePopUp;
	/// <summary>
	/// Shown only while ammoFinished is true and hidden on every other frame, so setting it active
	/// from elsewhere lasts just one frame.
	/// </summary>
	public GameObject hideText;
	/// <summary>
	/// Set true the first frame the fail panel is shown; nothing in this class sets it back to
	/// false.
	/// </summary>
	public bool Finished;
    public Text ShotCount_text;
    public Text Score_text;
    public Text mission_text;
	public GameObject headshot;
	/// <summary>
	/// While true, Update keeps the headshot object visible; makehide clears it about one second of
	/// scaled time later.
	/// </summary>
	public bool heda_Shot;
    public Text BulletsFinish;
	public int kill;
    /// <summary>
    /// Static, so it outlives a scene reload; Start sets it back to 0. Update reads it every frame
    /// for the labels, the score and the completion checks.
    /// </summary>
    public static int killenemies;
    public enum MainState
    {
        game,
        pause,
        complete,
        fail
    };
    private int level;
    /// <summary>
    /// Kill target chosen in OnEnable from the saved mission and wave. It feeds the labels and the
    /// mission text, but the completion checks in Update use their own literal numbers.
    /// </summary>
    private int levelkill;
    /// <summary>
    /// Update shows the panel that matches this value; the button handlers and
    /// DelayAfterCompleteWindow change it.
    /// </summary>
    public MainState CurrentState;
    /// <summary>
    /// State recorded by the last pause or resume click; OnbackClicked switches back to it.
    /// </summary>
    public MainState lastState;
    private static GameManager _instance;
	public bool ammoFinished;
	/// <summary>
	/// When true as the fail panel first appears, an ad is shown unless no_ads is 1, and the flag
	/// is cleared.
	/// </summary>
	public bool gamefail;
	public GameObject levelLoadFadeObj;
	/// <summary>
	/// Overwritten every frame by the Find in Update, so a value set in the Inspector does not last
	/// past the first frame.
	/// </summary>
	public GameObject enablePlayer;


    /// <summary>
    /// Returns the component whose Awake ran last, and null before any has run.
    /// </summary>
    public static GameManager Instance
    {
        get
        {
            return _instance;
        }
    }

    void Awake()
    {
        // Awake runs before Start on objects loaded with it, so their Start methods can already
        // use Instance.
        _instance = this;
    }
    void Start()
    {
        // Unity calls OnEnable before Start, so this reset comes after OnEnable has already
        // written killenemies into ShotCount_text.
        killenemies = 0;
		// Invoke counts scaled time, so the popup opens after two seconds of unfrozen play.
		Invoke ("MissionObjective", 2f);
    }
    // Use this for initialization
    void OnEnable()
    {
        // GetInt returns 0 for a missing key, so a first run uses mission 0, wave 0 and a target
        // of 10.
        level = PlayerPrefs.GetInt("Current_wav");
        int me = PlayerPrefs.GetInt("current_mission");


        // Mission 0 starts at 10, mission 1 at 15, missions 2 to 4 at 20, missions 5 to 8 at 25
        // and mission 9 at 30. Each wave adds 5 to that base. Example: mission 3, wave 2 gives 20
        // + 2 × 5 = 30. A pair outside missions 0–9 or waves 0–5 matches no branch, so levelkill
        // keeps its old value (0 on a new component) and the label is left as it was. Update
        // repeats these numbers as literals, so both tables must change together.
        if (level == 0 && me == 0)
        {
            levelkill = 10;
            ShotCount_text.text = "Kill :" + killenemies + "/" + levelkill;
        }
        else if (level == 1 && me == 0)
        {
            levelkill = 15;
            ShotCount_text.text = "Kill :" + killenemies + "/" + levelkill;
        }
        else if (level == 2 && me == 0)
        {
            levelkill =20 ;
            ShotCount_text.text = "Kill :" + killenemies + "/" + levelkill;
        }
        else if (level == 3 && me == 0)
        {
            levelkill = 25;
            ShotCount_text.text = "Kill :" + killenemies + "/" + levelkill;
        }
        else if (level == 4 && me == 0)
        {
            levelkill = 30;
            ShotCount_text.text = "Kill :" + killenemies + "/" + levelkill;
        }
        else if (level == 5 && me == 0)
        {
            levelkill = 35;
            ShotCount_text.text = "Kill :" + killenemies + "/" + levelkill;
        }

        else if (level == 0 && me == 1)
        {
            levelkill = 15;
            ShotCount_text.text = "Kill :" + killenemies + "/" + levelkill;
        }

        else if (level == 1 && me == 1)
        {
            levelkill = 20;
            ShotCount_text.text = "Kill :" + killenemies + "/" + levelkill;
        }
        else if (level == 2 && me == 1)
        {
            levelkill = 25;
            ShotCount_text.text = "Kill :" + killenemies + "/" + levelkill;
        }
        else if (level == 3 && me == 1)
        {
            levelkill = 30;
            ShotCount_text.text = "Kill :" + killenemies + "/" + levelkill;
        }
        else if (level == 4 && me == 1)
        {
            levelkill = 35;
            ShotCount_text.text = "Kill :" + killenemies + "/" + levelkill;
        }
        else if (level == 5 && me == 1)
        {
            levelkill = 40;
            ShotCount_text.text = "Kill :" + killenemies + "/" + levelkill;
        }
        else if (level == 0 && me == 2)
        {
            levelkill = 20;
            ShotCount_text.text = "Kill :" + killenemies + "/" + levelkill;
        }
        else if (level == 1 && me == 2)
        {
            levelkill = 25;
            ShotCount_text.text = "Kill :" + killenemies + "/" + levelkill;
        }
        else if (level == 2 && me == 2)
        {
            levelkill = 30;
            ShotCount_text.text = "Kill :" + killenemies + "/" + levelkill;
        }
        else if (level == 3 && me == 2)
        {
            levelkill = 35;
            ShotCount_text.text = "Kill :" + killenemies + "/" + levelkill;
        }
        else if (level == 4 && me == 2)
        {
            levelkill = 40;
            ShotCount_text.text = "Kill :" + killenemies + "/" + levelkill;
        }
        else if (level == 5 && me == 2)
        {
            levelkill = 45;
            ShotCount_text.text = "Kill :" + killenemies + "/" + levelkill;
        }
        else if (level == 0 && me == 3)
        {
            levelkill = 20;
            ShotCount_text.text = "Kill :" + killenemies + "/" + levelkill;
        }
        else if (level == 1 && me == 3)
        {
            levelkill = 25;
            ShotCount_text.text = "Kill :" + killenemies + "/" + levelkill;
        }
        else if (level == 2 && me == 3)
        {
            levelkill = 30;
            ShotCount_text.text = "Kill :" + killenemies + "/" + levelkill;
        }
        else if (level == 3 && me == 3)
        {
            levelkill = 35;
            ShotCount_text.text = "Kill :" + killenemies + "/" + levelkill;
        }
        else if (level == 4 && me == 3)
        {
            levelkill = 40;
            ShotCount_text.text = "Kill :" + killenemies + "/" + levelkill;
        }
        else if (level == 5 && me == 3)
        {
            levelkill = 45;
            ShotCount_text.text = "Kill :" + killenemies + "/" + levelkill;
        }
        else if (level == 0 && me == 4)
        {
            levelkill = 20;
            ShotCount_text.text = "Kill :" + killenemies + "/" + levelkill;
        }
        else if (level == 1 && me == 4)
        {
            levelkill = 25;
            ShotCount_text.text = "Kill :" + killenemies + "/" + levelkill;
        }
        else if (level == 2 && me == 4)
        {
            levelkill = 30;
            ShotCount_text.text = "Kill :" + killenemies + "/" + levelkill;
        }
        else if (level == 3 && me == 4)
        {
            levelkill = 35;
            ShotCount_text.text = "Kill :" + killenemies + "/" + levelkill;
        }
        else if (level == 4 && me == 4)
        {
            levelkill = 40;
            ShotCount_text.text = "Kill :" + killenemies + "/" + levelkill;
        }
        else if (level == 5 && me == 4)
        {
            levelkill = 45;
            ShotCount_text.text = "Kill :" + killenemies + "/" + levelkill;
        }
        else if (level == 0 && me == 5)
        {
            levelkill = 25;
            ShotCount_text.text = "Kill :" + killenemies + "/" + levelkill;
        }
        else if (level == 1 && me == 5)
        {
            levelkill = 30;
            ShotCount_text.text = "Kill :" + killenemies + "/" + levelkill;
        }
        else if (level == 2 && me == 5)
        {
            levelkill = 35;
            ShotCount_text.text = "Kill :" + killenemies + "/" + levelkill;
        }
        else if (level == 3 && me == 5)
        {
            levelkill = 40;
            ShotCount_text.text = "Kill :" + killenemies + "/" + levelkill;
        }
        else if (level == 4 && me == 5)
        {
            levelkill = 45;
            ShotCount_text.text = "Kill :" + killenemies + "/" + levelkill;
        }
        else if (level == 5 && me == 5)
        {
            levelkill = 50;
            ShotCount_text.text = "Kill :" + killenemies + "/" + levelkill;
        }
        else if (level == 0 && me == 6)
        {
            levelkill = 25;
            ShotCount_text.text = "Kill :" + killenemies + "/" + levelkill;
        }
        else if (level == 1 && me == 6)
        {
            levelkill = 30;
            ShotCount_text.text = "Kill :" + killenemies + "/" + levelkill;
        }
        else if (level == 2 && me == 6)
        {
            levelkill = 35;
            ShotCount_text.text = "Kill :" + killenemies + "/" + levelkill;
        }
        else if (level == 3 && me == 6)
        {
            levelkill = 40;
            ShotCount_text.text = "Kill :" + killenemies + "/" + levelkill;
        }
        else if (level == 4 && me == 6)
        {
            levelkill = 45;
            ShotCount_text.text = "Kill :" + killenemies + "/" + levelkill;
        }
        else if (level == 5 && me == 6)
        {
            levelkill = 50;
            ShotCount_text.text = "Kill :" + killenemies + "/" + levelkill;
        }
        else if (level == 0 && me == 7)
        {
            levelkill = 25;
            ShotCount_text.text = "Kill :" + killenemies + "/" + levelkill;
        }
        else if (level == 1 && me == 7)
        {
            levelkill = 30;
            ShotCount_text.text = "Kill :" + killenemies + "/" + levelkill;
        }
        else if (level == 2 && me == 7)
        {
            levelkill = 35;
            ShotCount_text.text = "Kill :" + killenemies + "/" + levelkill;
        }
        else if (level == 3 && me == 7)
        {
            levelkill = 40;
            ShotCount_text.text = "Kill :" + killenemies + "/" + levelkill;
        }
        else if (level == 4 && me == 7)
        {
            levelkill = 45;
            ShotCount_text.text = "Kill :" + killenemies + "/" + levelkill;
        }
        else if (level == 5 && me == 7)
        {
            levelkill = 50;
            ShotCount_text.text = "Kill :" + killenemies + "/" + levelkill;
        }
        else if (level == 0 && me == 8)
        {
            levelkill = 25;
            ShotCount_text.text = "Kill :" + killenemies + "/" + levelkill;
        }
        else if (level == 1 && me == 8)
        {
            levelkill = 30;
            ShotCount_text.text = "Kill :" + killenemies + "/" + levelkill;
        }
        else if (level == 2 && me == 8)
        {

            levelkill = 35;
            ShotCount_text.text = "Kill :" + killenemies + "/" + levelkill;
        }
        else if (level == 3 && me == 8)
        {
            levelkill = 40;
            ShotCount_text.text = "Kill :" + killenemies + "/" + levelkill;
        }
        else if (level == 4 && me == 8)
        {
            levelkill = 45;
            ShotCount_text.text = "Kill :" + killenemies + "/" + levelkill;
        }
        else if (level == 5 && me == 8)
        {
            levelkill = 50;
            ShotCount_text.text = "Kill :" + killenemies + "/" + levelkill;
        }

        else if (level == 0 && me == 9)
        {
            levelkill = 30;
            ShotCount_text.text = "Kill :" + killenemies + "/" + levelkill;
        }
        else if (level == 1 && me == 9)
        {
            levelkill = 35;
            ShotCount_text.text = "Kill :" + killenemies + "/" + levelkill;
        }
        else if (level == 2 && me == 9)
        {
            levelkill = 40;
            ShotCount_text.text = "Kill :" + killenemies + "/" + levelkill;
        }
        else if (level == 3 && me == 9)
        {
            levelkill = 45;
            ShotCount_text.text = "Kill :" + killenemies + "/" + levelkill;
        }
        else if (level == 4 && me == 9)
        {
            levelkill = 50;
            ShotCount_text.text = "Kill :" + killenemies + "/" + levelkill;
        }
        else if (level == 5 && me == 9)
        {
            levelkill = 55;
            ShotCount_text.text = "Kill :" + killenemies + "/" + levelkill;
        }

		// ActivatePlayer reads enablePlayer, so the Find in Update must have located the player
		// object within these two seconds of scaled time.
		Invoke ("ActivatePlayer", 2f);
                              
     }

    // Update is called once per frame
    void Update()
    {
		// Find searches the whole scene by name on every frame and returns null if no active
		// object has exactly that name.
		enablePlayer = GameObject.Find ("FPS Main 1 Camera(Clone)");
        // GetKeyDown is true only on the frame the key goes down, so one press does one thing.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (CurrentState == MainState.game)
            {
                // Escape during play loads scene 0 straight away; in the complete or fail state
                // the key does nothing.
                Application.LoadLevel(0);
            }
            else if (CurrentState == MainState.pause)
            {
                // The game branch below starts time again, as ResumeClicked does.
                CurrentState = MainState.game;
            }
        }
        // Each branch acts only while its own panel is hidden, so panels and timeScale change once
        // per state change rather than every frame. Example: after OnPausedClicked, pauseScreen is
        // still inactive, so the next frame hides the other panels, shows it and sets timeScale to
        // 0; later frames skip the block.
        switch (CurrentState)
        {
            case MainState.game:

                if (!playScreen.activeSelf)
                {
                    pauseScreen.SetActive(false);
                    GameCompleteScreen.SetActive(false);
                    GameFailScreen.SetActive(false);
            		playScreen.SetActive(true);
                    // Restores normal time whenever play resumes, whether from the pause, complete
                    // or fail state.
                    Time.timeScale = 1;
                }
                break;

            case MainState.pause:
                if (!pauseScreen.activeSelf)
                {
                    GameCompleteScreen.SetActive(false);
                    GameFailScreen.SetActive(false);
                    playScreen.SetActive(false);
                    pauseScreen.SetActive(true);
                    Time.timeScale = 0;
                }
                break;
            // Normally reached through DelayAfterCompleteWindow. The freeze below also stops every
            // scaled-time Invoke still pending.
            case MainState.complete:

                if (!GameCompleteScreen.activeSelf)
                {
                    GameFailScreen.SetActive(false);
                    playScreen.SetActive(false);
                    pauseScreen.SetActive(false);

                    GameCompleteScreen.SetActive(true);
                    Time.timeScale = 0;
                }
                break;

            case MainState.fail:

                if (!GameFailScreen.activeSelf)
                {
                    playScreen.SetActive(false);
                    pauseScreen.SetActive(false);
                    GameCompleteScreen.SetActive(false);

                    GameFailScreen.SetActive(true);
                    Finished = true;
                    // Clearing gamefail after the ad means that entering the fail state again
                    // shows no ad unless something sets the flag true again.
                    if (gamefail && PlayerPrefs.GetInt("no_ads") != 1)
                    {
                        AdsScript.AdsScriptIns._ADUnityShow();
                        gamefail = false;
                    }
                    Time.timeScale = 0;
                }

                break;
        }

        // When the flag clears, only hideText is hidden again; the red colour on BulletsFinish is
        // not set back here.
        if (ammoFinished == true)
        {
            BulletsFinish.color = Color.red;
			hideText.SetActive (true);
        }
		else{
			hideText.SetActive (false);
		}
		if (heda_Shot == true) {
			headshot.SetActive (true);
			// This runs on every frame the flag is true, so several makehide calls queue up. The
			// first of them, about a second of scaled time later, clears the flag, and the next
			// frame hides the object.
			Invoke ("makehide", 1f);
		} else {
			headshot.SetActive(false);
		}
        // Replaces the "Kill :" text written in OnEnable with a shorter form. Example: 7 kills
        // against a target of 30 shows " 7/30", and the score line shows " 140" at 20 points per
        // kill.
        ShotCount_text.text = " " + killenemies +"/" + levelkill;
        Score_text.text = " " + killenemies * 20;

        // One completion call is queued at a time, so its ad and vibration come once.
        if (IsInvoking ("DelayAfterCompleteWindow"))
            return;
        // PlayerPrefs are read again on every frame instead of using level and levelkill. The
        // thresholds match the OnEnable table, and a mission or wave with no case never queues
        // completion.
        if (PlayerPrefs.GetInt("current_mission") == 0)
        {
            switch (PlayerPrefs.GetInt("Current_wav"))
            {
                case 0:
                    // The check uses >=, so completion fires even if killenemies steps past the
                    // target between frames.
                    if (killenemies >= 10)
                    {
                     
						// Once the complete state sets Time.timeScale to 0, the call queued
						// next stalls, because Invokes run on scaled time.
						Invoke ("DelayAfterCompleteWindow",2f);
                    }
                    break;

                case 1:
                    if (killenemies >= 15)
                    {
						
						Invoke ("DelayAfterCompleteWindow",2f);
                    }
                    break;
                case 2:
                    if (killenemies >= 20)
                    {
						
						Invoke ("DelayAfterCompleteWindow",2f);
                    }
                    break;
                case 3:
                    if (killenemies >= 25)
                    {
						Invoke ("DelayAfterCompleteWindow",2f);

                    }
                    break;
                case 4:
                    if (killenemies >= 30)
                    {
						Invoke ("DelayAfterCompleteWindow",2f);
                    }
                    break;
                case 5:
                    if (killenemies >= 35)
                    {
						
						Invoke ("DelayAfterCompleteWindow",2f);
                    }
                    break;
            }
        }
        else if (PlayerPrefs.GetInt("current_mission") == 1)
        {
            switch (PlayerPrefs.GetInt("Current_wav"))
            {
                case 0:
                    if (killenemies >= 15)
                    {
                       
						Invoke ("DelayAfterCompleteWindow",2f);
						
                    }
                    break;

                case 1:
                    if (killenemies >= 20)
                    {
						
						Invoke ("DelayAfterCompleteWindow",2f);
					
                    }
                    break;
                case 2:
                    if (killenemies >= 25)
                    {
						
						Invoke ("DelayAfterCompleteWindow",2f);
                    }
                    break;
                case 3:
                    if (killenemies >= 30)
                    {
						Invoke ("DelayAfterCompleteWindow",2f);
						
                    }
                    break;
                case 4:
                    if (killenemies >= 35)
                    {
					
						Invoke ("DelayAfterCompleteWindow",2f);
                    }
                    break;
                case 5:
                    if (killenemies >= 40)
                    {
					
						Invoke ("DelayAfterCompleteWindow",2f);
                    }
                    break;
            }
        }
        else if (PlayerPrefs.GetInt("current_mission") == 2)
        {
            switch (PlayerPrefs.GetInt("Current_wav"))
            {
                case 0:
                    if (killenemies >= 20)
                    {
                      
						Invoke ("DelayAfterCompleteWindow",2f);
                    }
                    break;

                case 1:
                    if (killenemies >= 25)
                    {
					
						Invoke ("DelayAfterCompleteWindow",2f);
					
                    }
                    break;
                case 2:
                    if (killenemies >= 30)
                    {
						
						Invoke ("DelayAfterCompleteWindow",2f);
                    }
                    break;
                case 3:
                    if (killenemies >= 35)
                    {
						Invoke ("DelayAfterCompleteWindow",2f);
					
                    }
                    break;
                case 4:
                    if (killenemies >= 40)
                    {
					
						Invoke ("DelayAfterCompleteWindow",2f);
                    }
                    break;
                case 5:
                    if (killenemies >= 45)
                    {
					
						Invoke ("DelayAfterCompleteWindow",2f);
                    }
                    break;
            }
        }
        else if (PlayerPrefs.GetInt("current_mission") == 3)
        {
            switch (PlayerPrefs.GetInt("Current_wav"))
            {
                case 0:
                    if (killenemies >= 20)
                    {
                      
						Invoke ("DelayAfterCompleteWindow",2f);
                    }
                    break;
                
                case 1:
                    if (killenemies >= 25)
                    {
					
						Invoke ("DelayAfterCompleteWindow",2f);
					
                    }
                    break;
                case 2:
                    if (killenemies >= 30)
                    {
						
						Invoke ("DelayAfterCompleteWindow",2f);
                    }
                    break;
                case 3:
                    if (killenemies >= 35)
                    {
						Invoke ("DelayAfterCompleteWindow",2f);
						
                    }
                    break;
                case 4:
                    if (killenemies >= 40)
                    {
					Invoke ("DelayAfterCompleteWindow",2f);
                    }
                    break;
                case 5:
                    if (killenemies >= 45)
                    {
						
						Invoke ("DelayAfterCompleteWindow",2f);
                    }
                    break;
            }
        }
        else if (PlayerPrefs.GetInt("current_mission") == 4)
        {
            switch (PlayerPrefs.GetInt("Current_wav"))
            {
                case 0:
                    if (killenemies >= 20)
                    {
                      
						Invoke ("DelayAfterCompleteWindow",2f);
						
                    }
                    break;
             
                case 1:
                    if (killenemies >= 25)
                    {
						Invoke ("DelayAfterCompleteWindow",2f);
						
                    }
                    break;
                case 2:
                    if (killenemies >= 30)
                    {
						
						Invoke ("DelayAfterCompleteWindow",2f);
                    }
                    break;
                case 3:
                    if (killenemies >= 35)
                    {
						
						Invoke ("DelayAfterCompleteWindow",2f);
						
                    }
                    break;
                case 4:
                    if (killenemies >= 40)
                    {
						
						Invoke ("DelayAfterCompleteWindow",2f);
                    }
                    break;
                case 5:
                    if (killenemies >= 45)
                    {
						Invoke ("DelayAfterCompleteWindow",2f);
						
                    }
                    break;
            }
        }
        else if (PlayerPrefs.GetInt("current_mission") == 5)
        {
            switch (PlayerPrefs.GetInt("Current_wav"))
            {
                case 0:
                    if (killenemies >= 25)
                    {
						Invoke ("DelayAfterCompleteWindow",2f);
						
                    }
                    break;
                case 1:
                    if (killenemies >= 30)
                    {
						Invoke ("DelayAfterCompleteWindow",2f);
					
                    }
                    break;
                case 2:
                    if (killenemies >= 35)
                    {
						
						Invoke ("DelayAfterCompleteWindow",2f);
						
                    }
                    break;
                case 3:
                    if (killenemies >= 40)
                    {
						
						Invoke ("DelayAfterCompleteWindow",2f);
                    }
                    break;
                case 4:
                    if (killenemies >= 45)
                    {
						
						Invoke ("DelayAfterCompleteWindow",2f);
                    }
                    break;
                case 5:
                    if (killenemies >= 50)
                    {
						Invoke ("DelayAfterCompleteWindow",2f);
                    }
                    break;
            }
        }
        else if (PlayerPrefs.GetInt("current_mission") == 6)
        {
            switch (PlayerPrefs.GetInt("Current_wav"))
            {


                case 0:
                    if (killenemies >= 25)
                    {
                        Invoke ("DelayAfterCompleteWindow",2f);
						
                    }
                    break;
                case 1:
                    if (killenemies >= 30)
                    {
					Invoke ("DelayAfterCompleteWindow",2f);
						
                    }
                    break;
                case 2:
                    if (killenemies >= 35)
                    {
						
						Invoke ("DelayAfterCompleteWindow",2f);
						
                    }
                    break;
                case 3:
                    if (killenemies >= 40)
                    {
						
						Invoke ("DelayAfterCompleteWindow",2f);
                    }
                    break;
                case 4:
                    if (killenemies >= 45)
                    {
					Invoke ("DelayAfterCompleteWindow",2f);
                    }
                    break;
                case 5:
                    if (killenemies >= 50)
                    {
						
						Invoke ("DelayAfterCompleteWindow",2f);
                    }
                    break;
            }
        }
        else if (PlayerPrefs.GetInt("current_mission") == 7)
        {
            switch (PlayerPrefs.GetInt("Current_wav"))
            {
              
                case 0:
                    if (killenemies >= 25)
                    {
						Invoke ("DelayAfterCompleteWindow",2f);
						
                    }
                    break;
                case 1:
                    if (killenemies >= 30)
                    {
						Invoke ("DelayAfterCompleteWindow",2f);
                    }
                    break;
                case 2:
                    if (killenemies >= 35)
                    {
					Invoke ("DelayAfterCompleteWindow",2f);
						
                    }
                    break;
                case 3:
                    if (killenemies >= 40)
                    {
						
						Invoke ("DelayAfterCompleteWindow",2f);
                    }
                    break;
                case 4:
                    if (killenemies >= 45)
                    {
						
						Invoke ("DelayAfterCompleteWindow",2f);
                    }
                    break;
                case 5:
                    if (killenemies >= 50)
                    {
						Invoke ("DelayAfterCompleteWindow",2f);
                    }
                    break;
            }
        }
        else if (PlayerPrefs.GetInt("current_mission") == 8)
        {
            switch (PlayerPrefs.GetInt("Current_wav"))
            {

                case 0:
                    if (killenemies >= 25)
                    {
						Invoke ("DelayAfterCompleteWindow",2f);
                    }
                    break;
                case 1:
                    if (killenemies >= 30)
                    {
						Invoke ("DelayAfterCompleteWindow",2f);
                    }
                    break;
                case 2:
                    if (killenemies >= 35)
                    {
						
						Invoke ("DelayAfterCompleteWindow",2f);
                    }
                    break;
                case 3:
                    if (killenemies >= 40)
                    {
						
						Invoke ("DelayAfterCompleteWindow",2f);
                    }
                    break;
                case 4:
                    if (killenemies >= 45)
                    {
					Invoke ("DelayAfterCompleteWindow",2f);
                    }
                    break;
                case 5:
                    if (killenemies >= 50)
                    {
						
						Invoke ("DelayAfterCompleteWindow",2f);
                    }
                    break;
            }
        }
        else if (PlayerPrefs.GetInt("current_mission") == 9)
        {
            switch (PlayerPrefs.GetInt("Current_wav"))
            {


                case 0:
                    if (killenemies >= 30)
                    {
						Invoke ("DelayAfterCompleteWindow",2f);
						
                    }
                    break;
                case 1:
                    if (killenemies >= 35)
                    {
						
						Invoke ("DelayAfterCompleteWindow",2f);
                    }
                    break;
                case 2:
                    if (killenemies >= 40)
                    {
						Invoke ("DelayAfterCompleteWindow",2f);
                    }
                    break;
                case 3:
                    if (killenemies >= 45)
                    {
						Invoke ("DelayAfterCompleteWindow",2f);
                    }
                    break;
                case 4:
                    if (killenemies >= 50)
                    {
						
						Invoke ("DelayAfterCompleteWindow",2f);
                    }
                    break;
                case 5:
                    if (killenemies >= 55)
                    {
						
						Invoke ("DelayAfterCompleteWindow",2f);
                    }
                    break;
            }
        }
    }

    public void OnPausedClicked()
    {
        SOundManager.Instance.btnClickSOund();
        // Time freezes at once; Update shows the pause panel on its next frame, since Update still
        // runs at a timeScale of 0.
        Time.timeScale = 0;
        // Saved so that OnbackClicked can return to the state from before the pause.
        lastState = CurrentState;
        CurrentState = MainState.pause;
        // The interstitial and the vibration come with every pause click.
        AdsScript.AdsScriptIns._ADInterstitialShow();
		Handheld.Vibrate ();

    }

    public void ResumeClicked()
    {
        SOundManager.Instance.btnClickSOund();
		Time.timeScale = 1;
        // Records the current state, normally pause, before switching back to play; Update then
        // shows the play panel.
        lastState = CurrentState;
		CurrentState = MainState.game;
    }

    public void HomeClicked()
    {
		SOundManager.Instance.btnClickSOund();
        // A SavedState of 1, which OnNextClicked writes after a mid-mission wave, is reset to 0
        // and saved before leaving for scene 0.
        if (PlayerPrefs.GetInt("SavedState") == 1)
        {

            PlayerPrefs.SetInt("SavedState", 0);
            PlayerPrefs.Save();
        }
      
        // The ad call comes before the load, and scene 0 loads in every case.
        AdsScript.AdsScriptIns._ADUnityShow();
        Application.LoadLevel(0);
    }

    public void RestartClicked()
    {
        SOundManager.Instance.btnClickSOund();
        // Reloads the current scene by its index. The method keeps running after LoadLevel
        // returns, so the vibration still fires, and the reloaded Start sets killenemies back to
        // 0.
        Application.LoadLevel(Application.loadedLevel);
		Handheld.Vibrate ();
    }

    public void OnNextClicked()
    {
        SOundManager.Instance.btnClickSOund();
        // Read before any write, so me keeps the finished mission even after current_mission is
        // advanced below.
        int me = PlayerPrefs.GetInt("current_mission");      

        int level = PlayerPrefs.GetInt("Current_wav");
        // Wave 5 is the last wave. Finishing it moves to wave 0 of the next mission, and any lower
        // wave moves to the next wave of the same mission.
        if (level == 5)
        {

            PlayerPrefs.SetInt("Current_wav", 0);
            PlayerPrefs.Save();

            PlayerPrefs.SetInt("wav", 0);
            PlayerPrefs.Save();

            // There is no upper bound here: finishing wave 5 of mission 9 saves mission 10, which
            // has no row in the tables of OnEnable or Update.
            PlayerPrefs.SetInt("current_mission", me + 1);
            PlayerPrefs.Save();
            
            PlayerPrefs.SetInt ("Newmission", 1);
            PlayerPrefs.Save ();

            // Compares the next mission, just saved above, with the last mission done.
            if (PlayerPrefs.GetInt("current_mission") >= PlayerPrefs.GetInt("mission_no"))
            {
                // Example: finishing mission 2 while mission_no is 2 saves current_mission 3;
                // since 3 >= 2, mission_no stays 2 and LevelMission rises by 1. Replaying mission
                // 0 afterwards gives 1 < 2, which changes neither key.
                PlayerPrefs.SetInt("mission_no", me);
                PlayerPrefs.Save();

                PlayerPrefs.SetInt("LevelMission", PlayerPrefs.GetInt("LevelMission") + 1);
                PlayerPrefs.Save();
            }
		} else {
			// Advances the wave by one, then sets SavedState to 1 and Newmission to 0, the reverse
			// of what the last-wave branch writes.
			PlayerPrefs.SetInt ("Current_wav", PlayerPrefs.GetInt ("Current_wav") + 1);
			PlayerPrefs.Save ();
			PlayerPrefs.SetInt("SavedState",1);
			PlayerPrefs.Save();

			PlayerPrefs.SetInt ("Newmission", 0);
			PlayerPrefs.Save ();
        }

		// Both branches return to scene 0; the new mission and wave take effect when this scene
		// loads again and OnEnable reads them.
		Application.LoadLevel (0);

    }

    public void OnbackClicked()
    {
        SOundManager.Instance.btnClickSOund();
        // Goes back to the state saved by the last pause or resume click; after ResumeClicked,
        // that state is pause.
        CurrentState = lastState;
        AdsScript.AdsScriptIns._ADInterstitialShow();
    }

	public void ActivatePlayer()
	{

		// Needs enablePlayer to be set and to have an InputControl on itself or on a child;
		// otherwise this line throws a NullReferenceException.
		enablePlayer.GetComponentInChildren<InputControl> ().enabled = true;
	}
	void MissionObjective(){
		
		// Runs two seconds after Start, so levelkill from OnEnable is already set. Example: with a
		// target of 30 the text reads "Kill\t30\tZombies with Strong Health to Complete this
		// mission".
		mission_text.text = "Kill" + "\t" + levelkill +"\t"+ "Zombies with Strong Health to Complete this mission";
        // CurrentState stays game while the popup is open, and Update's game branch skips its
        // block because playScreen is already active, so only OnCountinouClicked sets time back to
        // 1. Scaled-time Invokes wait until then.
        Time.timeScale = 0;
		missionObjectivePopUp.SetActive (true);

	}
	public void OnCountinouClicked(){
        SOundManager.Instance.btnClickSOund ();
		missionObjectivePopUp.SetActive (false);
        Time.timeScale = 1;

    }

	void DelayAfterCompleteWindow()
	{
		// The ad is shown before the state changes; the complete panel and the time freeze follow
		// on the next Update.
		AdsScript.AdsScriptIns._ADUnityShow();

		CurrentState = MainState.complete;
		Handheld.Vibrate ();

	}
	void makehide(){
		// Once this is false, the next Update hides the headshot object.
		heda_Shot = false;
	}

   


   
}
