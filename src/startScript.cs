/*
 * The play button plays the click sound, then shows the mission numbered by the saved
 * SelectedLevel and hides the others; an unset value gives 0, which hides them all.
 */
using UnityEngine;

public class startScript : MonoBehaviour
{
	private static startScript instance;

	public static startScript Instance
	{
		get
		{
			if (instance == null)
			{
				instance = FindObjectOfType(typeof(startScript)) as startScript;
			}
			return instance;
		}
	}

	public void OnClickPlay()
	{
		AudioManager.Instance.OnClickSound();
		MissionHandler.Instance.MissionLoader(PlayerPrefs.GetInt(GameDataBase.SelectedLevel));
	}
}
