/*
 * Keeps the level's state and outcome on one scene instance, which is looked up on first use, and
 * LevelEnd turns a win into saved progress.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
	public enum GameState { Playing, LevelEnd }
	public enum GameoverTag { None, YouWon }

	public GameState gameState;
	public GameoverTag gameoverTag;
	private static GameManager instance;

	public static GameManager Instance
	{
		get
		{
			if (instance == null)
			{
				instance = FindObjectOfType(typeof(GameManager)) as GameManager;
			}
			return instance;
		}
	}

	// A win raises LevelCleared to the level played, unlocking the next.
	public void LevelEnd()
	{
		if (gameoverTag == GameoverTag.YouWon)
		{
			AudioManager.Instance.OnLevelWinPlaySound();
			int level = PlayerPrefs.GetInt(GameDataBase.SelectedLevel);
			// LevelCleared only rises: a SelectedLevel of 2 over a LevelCleared of 3 leaves 3.
			if (level > PlayerPrefs.GetInt(GameDataBase.LevelCleared))
			{
				PlayerPrefs.SetInt(GameDataBase.LevelCleared, level);
			}
		}
	}
}
