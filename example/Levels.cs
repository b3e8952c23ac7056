// The engine's part of the example: it builds level 0 (the menu) and level 1 (a wave) as their
// scenes would, with the objects, scripts and fields that the scripts read. Art is left out.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static class Levels
{
	/// <summary>The screens and popups of the level built last, all hidden at first.</summary>
	public static readonly List<GameObject> screens = new List<GameObject>();

	public static void Build(int level)
	{
		// Only the level built last is listed; without this, hidden screens of an earlier build
		// would stay in the list.
		screens.Clear();
		new GameObject("ADS").AddComponent<AdsScript>();
		// SOundManager plays these in Start and btnClickSOund.
		SOundManager sound = new GameObject("SOundManager").AddComponent<SOundManager>();
		sound.btnClick = new GameObject("Click").AddComponent<AudioSource>();
		sound.music = new GameObject("Music").AddComponent<AudioSource>();
		if (level == 0)
			Menu();
		else
			Wave();
	}

	static void Menu()
	{
		GUIManager gui = new GameObject("GUIManager").AddComponent<GUIManager>();
		Screens(gui, "QuitScreen HelpScreen MainScreen SettingsScreen LoadingScreen LevelScreen WavScreen soundOn musicOn levelLoadFadeObj", false);
		// Only these two start shown; the menu tests expect them beside MainScreen at start.
		Screens(gui, "soundOff musicOff", true);
		gui.rateURL = "https://example.com/rate";
		gui.moreURl = "https://example.com/more";
		gui.shreURl = "https://example.com/share";
		Locks("mission", 10, out gui.missionImgs, out gui.missionbtns);
		Locks("wav", 6, out gui.wavImgs, out gui.wavbtns);
	}

	static void Wave()
	{
		GameManager game = new GameObject("GameManager").AddComponent<GameManager>();
		Screens(game, "playScreen pauseScreen GameFailScreen GameCompleteScreen missionObjectivePopUp hideText headshot levelLoadFadeObj", false);
		game.ShotCount_text = new GameObject("ShotCount_text").AddComponent<Text>();
		game.Score_text = new GameObject("Score_text").AddComponent<Text>();
		// Needs the popup object that Screens made above, so this line must follow it.
		game.mission_text = game.missionObjectivePopUp.AddComponent<Text>();
		game.BulletsFinish = game.hideText.AddComponent<Text>();
		game.BulletsFinish.text = "Out of ammo";

		GameObject camera = Engine.Prefab("FPS Main 1 Camera");
		camera.AddComponent<InputControl>().enabled = false;
		camera.AddComponent<CameraShake>();
		GameObject player = Object.Instantiate(camera, new Vector3(0, 1.6f, 0), Quaternion.identity) as GameObject;

		GameObject bullet = Engine.Prefab("Bullet");
		EnimySpwaner spwaner = new GameObject("EnimySpwaner").AddComponent<EnimySpwaner>();
		// An enemy here is about 4.31 from the player at (0, 1.6, 0), since sqrt(1.6² + 4²) ≈
		// 4.31; the world tests move it to z 7, about 7.18, for the far case.
		spwaner.transform.position = new Vector3(0, 0, 4);
		spwaner.Enimy_bad = Enemy("Enimy_bad", player, bullet);
		spwaner.Enimy_good = Enemy("Enimy_good", player, bullet);

		GameObject gate = new GameObject("MainGate");
		gate.AddComponent<Animator>();
		gate.AddComponent<MainGateAnimController>();
	}

	static void Screens(MonoBehaviour manager, string names, bool shown)
	{
		foreach (string name in names.Split(' '))
		{
			GameObject screen = new GameObject(name);
			screen.SetActive(shown);
			screens.Add(screen);
			// Each name must match a public field of the manager exactly; an unknown name makes
			// GetField return null and SetValue throw.
			manager.GetType().GetField(name).SetValue(manager, screen);
		}
	}

	static void Locks(string name, int count, out GameObject[] imgs, out Button[] btns)
	{
		imgs = new GameObject[count];
		btns = new Button[count];
		for (int i = 0; i < count; i++)
		{
			imgs[i] = new GameObject(name + "Img" + i);
			btns[i] = new GameObject(name + "btn" + i).AddComponent<Button>();
			btns[i].enabled = false;
		}
	}

	static GameObject Enemy(string name, GameObject player, GameObject bullet)
	{
		GameObject enemy = Engine.Prefab(name);
		enemy.AddComponent<Animation>();
		Enimy_AI ai = enemy.AddComponent<Enimy_AI>();
		ai.Player = player;
		ai.Bullt = bullet;
		return enemy;
	}
}
