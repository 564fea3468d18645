/*
 * xUnit tests drive the game through the stub engine by calling game methods, pressing buttons or
 * keys on Host and stepping 0.25 s frames, then checking activeSelf, saved PlayerPrefs and
 * positions. xUnit builds a new GameTests for each test, so the constructor resets the shared
 * state and rebuilds the same scene before each one.
 */
using UnityEngine;
using UnityStandardAssets.Utility;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
	public GameTests()
	{
		// Unload marks old objects destroyed, which the stub's == treats as null, so cached
		// singletons such as GameManager.Instance look themselves up again in the new scene.
		Host.Unload();
		PlayerPrefs.DeleteAll();
		Program.BuildScene();
		Program.Frames(1);
	}

	static T Find<T>() where T : Object => Object.FindObjectOfType<T>();

	[Fact]
	public void SwitchCameraViewFlipsEachCall()
	{
		controlHub hub = Find<controlHub>();
		hub.SwitchCameraView();
		Assert.True(hub.SwitchCamera);
		hub.SwitchCameraView();
		Assert.False(hub.SwitchCamera);
	}

	[Fact]
	public void MusicOffMutesAndClipsLoad()
	{
		AudioManager audio = AudioManager.Instance;
		Assert.False(audio.MyAudioSource.mute);
		Assert.Equal("ButtonClick", audio.ButtonClickClip.name);
		PlayerPrefs.SetString(GameDataBase.MusicOff, "true");
		audio.FindAllAudioSouceandMuteThem();
		Assert.True(audio.MyAudioSource.mute);
	}

	[Fact]
	public void LevelEndsWonAtLastCheckPointAndActiveMeWaits()
	{
		Find<LevelSelection>().SelectedLevelNumber(1);
		Program.Frames(1);
		// The other missions are inactive and FindObjectOfType sees only active objects, so this
		// is Mission1's handler.
		FreeModeGameHandler level = Find<FreeModeGameHandler>();
		level.my_checPoints[0].gameObject.SetActive(false);
		level.isLevelCompleted();
		Assert.Equal(0, PlayerPrefs.GetInt(GameDataBase.LevelCleared));
		level.isLevelCompleted();
		Assert.Equal(GameManager.GameState.LevelEnd, GameManager.Instance.gameState);
		Assert.Equal(1, PlayerPrefs.GetInt(GameDataBase.LevelCleared));
		level.ActiveMe(1);
		// Three frames make 0.75 s, short of a second, and the fourth reaches 1.0 s.
		Program.Frames(3);
		Assert.False(level.my_checPoints[0].gameObject.activeSelf);
		Program.Frames(1);
		Assert.True(level.my_checPoints[0].gameObject.activeSelf);
	}

	[Fact]
	public void TriggerLoadsItsMissionOnceAndOnlyForThePlayer()
	{
		GameObject loader = Find<LevelLoader>().gameObject;
		Collider body = Find<controlHub>().transform.GetChild(0).GetComponent<Collider>();
		GameObject[] missions = MissionHandler.Instance.Missions;
		loader.SendMessage("OnTriggerEnter", new GameObject("Rock").AddComponent<BoxCollider>());
		Assert.False(missions[1].activeSelf);
		// The body's own tag is Untagged, and only its parent carries Player.
		loader.SendMessage("OnTriggerEnter", body);
		Assert.True(missions[1].activeSelf);
		MissionHandler.Instance.MissionLoader(1);
		loader.SendMessage("OnTriggerEnter", body);
		// After MissionLoader(1) shows Missions[0], a second entry must leave Missions[1] hidden.
		Assert.False(missions[1].activeSelf);
	}

	[Fact]
	public void PanelFollowsLevelClearedAndStartsPickedLevel()
	{
		LevelSelection panel = Find<LevelSelection>();
		// Fresh prefs give a LevelCleared of 0, so level 1 is open and level 2 is locked.
		Assert.False(panel.LockedLevels[0].activeSelf);
		Assert.True(panel.LockedLevels[1].activeSelf);
		Assert.False(panel.UnlockedLevels[1].activeSelf);
		PlayerPrefs.SetInt(GameDataBase.LevelCleared, 1);
		Program.Frames(2);
		Assert.False(panel.LockedLevels[1].activeSelf);
		Assert.True(panel.UnlockedLevels[1].activeSelf);
		panel.SelectedLevelNumber(3);
		Assert.False(panel.gameObject.activeSelf);
		Assert.True(MissionHandler.Instance.Missions[2].activeSelf);
	}

	[Fact]
	public void BobReachesBobAmountAndEndsAtZero()
	{
		bl_LerpControlledBob bob = new bl_LerpControlledBob { BobDuration = 0.5f, BobAmount = 0.3f };
		Find<controlHub>().StartCoroutine(bob.DoBobCycle());
		float highest = 0;
		// The increment steps a frame after each sample, so the four samples fall at 0, 0.25, 0.5
		// and 0.75 s, and the check below falls at 1.0 s.
		for (int i = 0; i < 4; i++, Program.Frames(1))
			highest = System.Math.Max(highest, bob.Offset());
		Assert.Equal(0.3f, highest);
		Assert.Equal(0f, bob.Offset());
	}

	[Fact]
	public void MarkerOnlyWhereTheRayHitsAndHitEffectFades()
	{
		bl_MiniMap map = Find<bl_MiniMap>();
		Host.buttons.Add("Fire1");
		// The ray from (500, 30, 500) points straight down outside the ground's 50 and the body's
		// 0.5 half-widths, so nothing is hit and no marker is made.
		Host.mousePosition = new Vector3(500, 500, 0);
		Program.Frames(1);
		Assert.Equal(0, map.transform.childCount);
		Host.buttons.Add("Fire1");
		Host.mousePosition = new Vector3(10, 20, 0);
		Program.Frames(1);
		Assert.Equal(new Vector3(10, 0, 20), map.transform.GetChild(0).position);
		Host.keys.Add(KeyCode.H);
		Program.Frames(1);
		Assert.Equal(1f, map.HitEffectStrength);
		// The mini-map fade, with a HitEffectDuration of 0.5 and a deltaTime of 0.25, gives a
		// strength of 1, then 0.5, and then the loop ends and sets 0.
		Program.Frames(2);
		Assert.Equal(0f, map.HitEffectStrength);
	}

	[Fact]
	public void BotWandersOnTheNavMesh()
	{
		Transform bot = Find<bl_RandomBot>().transform;
		Program.Frames(4);
		Assert.NotEqual(new Vector3(0, 0, 0), bot.position);
		Assert.Equal(0f, bot.position.y);
	}

	[Fact]
	public void LevelEndRaisesLevelClearedOnlyOnAWinAboveIt()
	{
		PlayerPrefs.SetInt(GameDataBase.SelectedLevel, 2);
		GameManager.Instance.LevelEnd();
		Assert.Equal(0, PlayerPrefs.GetInt(GameDataBase.LevelCleared));
		GameManager.Instance.gameoverTag = GameManager.GameoverTag.YouWon;
		// A LevelCleared of 3 is above the SelectedLevel of 2, so a win leaves it at 3.
		PlayerPrefs.SetInt(GameDataBase.LevelCleared, 3);
		GameManager.Instance.LevelEnd();
		Assert.Equal(3, PlayerPrefs.GetInt(GameDataBase.LevelCleared));
	}
}
