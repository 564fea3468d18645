// The start: plays the engine's part, building the scene in code and running frames with a player's input.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;
using UnityStandardAssets.Utility;

public static class Program
{
	// The scene, with the values the Inspector would set.
	public static void BuildScene()
	{
		GameObject audio = new GameObject("AudioManager");
		audio.AddComponent<AudioSource>();
		audio.AddComponent<AudioManager>();
		new GameObject("StartScript").AddComponent<startScript>();
		new GameObject("GameManager").AddComponent<GameManager>();
		MissionHandler handler = new GameObject("MissionHandler").AddComponent<MissionHandler>();
		handler.Missions = new GameObject[3];
		// Missions start inactive. The host skips objects that are not active in the hierarchy, so
		// a mission and its checkpoints get no messages, and FindObjectOfType does not find them
		// until the mission is shown.
		for (int i = 0; i < 3; i++)
		{
			handler.Missions[i] = new GameObject("Mission" + (i + 1));
			handler.Missions[i].AddComponent<FreeModeGameHandler>();
			Child("CheckPoint1", handler.Missions[i]);
			Child("CheckPoint2", handler.Missions[i]);
			handler.Missions[i].SetActive(false);
		}
		LevelSelection panel = new GameObject("LevelSelection").AddComponent<LevelSelection>();
		panel.UnlockedLevels = new List<GameObject>();
		panel.LockedLevels = new List<GameObject>();
		foreach (string name in new[] { "Lock1", "Lock2", "Lock3", "Level1", "Level2", "Level3", "CloseLevel", "Play" })
			Child(name, panel.gameObject);
		GameObject player = new GameObject("Player") { tag = "Player" };
		player.AddComponent<controlHub>();
		player.AddComponent<MyRagDoll>();
		// This is Player's first child, so GetChild(0) below and in the tests reaches this
		// collider.
		Child("PlayerBody", player).AddComponent<BoxCollider>().size = new Vector3(1, 2, 1);
		new GameObject("LevelLoader").AddComponent<LevelLoader>().LevelNumber = 2;
		// At height 30, screen point (10, 20) becomes a downward ray starting at (10, 30, 20).
		new GameObject("MainCamera").AddComponent<Camera>().transform.position = new Vector3(0, 30, 0);
		// That ray meets this flat ground at (10, 0, 20), while a point beyond 50 on x or z misses
		// it.
		new GameObject("Ground").AddComponent<BoxCollider>().size = new Vector3(100, 0, 100);
		new GameObject("MiniMap").AddComponent<bl_MiniMap>();
		GameObject items = new GameObject("ItemExample");
		items.AddComponent<bl_MMExampleManager>();
		items.AddComponent<bl_CreateItemExample>();
		GameObject bot = new GameObject("Bot");
		bot.AddComponent<NavMeshAgent>();
		bot.AddComponent<bl_RandomBot>();
	}

	static GameObject Child(string name, GameObject parent)
	{
		GameObject child = new GameObject(name);
		child.transform.SetParent(parent.transform);
		return child;
	}

	/// <summary>
	/// Each frame advances game time by 0.25 s, so four frames make one second.
	/// </summary>
	public static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
			Host.Frame(0.25f);
	}

	static void Main()
	{
		BuildScene();
		Frames(1);
		LevelSelection panel = Object.FindObjectOfType<LevelSelection>();
		// The tests expect that picking a level hides the panel and shows that level's mission,
		// and the next frame then gives Mission1 its Awake and Start.
		panel.SelectedLevelNumber(1);
		Frames(1);
		FreeModeGameHandler level = MissionHandler.Instance.Missions[0].GetComponent<FreeModeGameHandler>();
		// There is one isLevelCompleted call per checkpoint taken, and the tests expect the second
		// of two calls to end the level as a win.
		foreach (Transform point in level.my_checPoints)
		{
			point.gameObject.SetActive(false);
			level.isLevelCompleted();
		}
		Debug.Log("Game over: " + GameManager.Instance.gameoverTag + ", LevelCleared " + PlayerPrefs.GetInt(GameDataBase.LevelCleared));
		level.ActiveMe(1);
		// ActiveMe(1) is expected to bring the checkpoint back after a second of game time, which
		// these four frames take.
		Frames(4);
		Debug.Log("Checkpoint back a second later: " + level.my_checPoints[0].gameObject.activeSelf);
		panel.gameObject.SetActive(true);
		Frames(2);
		Debug.Log("Level 2 button shown: " + panel.UnlockedLevels[1].activeSelf);
		panel.gameObject.SetActive(false);

		controlHub hub = Object.FindObjectOfType<controlHub>();
		// The stub SendMessage calls OnTriggerEnter on each MonoBehaviour of the loader and hands
		// it the player's body collider.
		Object.FindObjectOfType<LevelLoader>().gameObject.SendMessage("OnTriggerEnter", hub.transform.GetChild(0).GetComponent<Collider>());
		Debug.Log("Mission 2 shown: " + MissionHandler.Instance.Missions[1].activeSelf);

		// Host.Frame clears buttons and keys at its end, so this click counts for exactly one
		// frame.
		Host.buttons.Add("Fire1");
		Host.mousePosition = new Vector3(10, 20, 0);
		Frames(1);
		bl_MiniMap map = Object.FindObjectOfType<bl_MiniMap>();
		Debug.Log("Mini map marker at " + map.transform.GetChild(0).position);
		Host.keys.Add(KeyCode.H);
		Frames(1);
		Debug.Log("Hit effect: " + map.HitEffectStrength);

		hub.SwitchCameraView();
		Debug.Log("SwitchCamera: " + hub.SwitchCamera);

		bl_LerpControlledBob bob = new bl_LerpControlledBob { BobDuration = 0.5f, BobAmount = 0.3f };
		hub.StartCoroutine(bob.DoBobCycle());
		// The increment steps a frame after each log, so the first offset is read before any frame
		// passes, right after StartCoroutine ran the cycle to its first yield.
		for (int i = 0; i < 5; i++, Frames(1))
			Debug.Log("Bob offset: " + bob.Offset());

		Frames(20);
		Debug.Log("Bot wandered to " + Object.FindObjectOfType<bl_RandomBot>().transform.position);
	}
}
