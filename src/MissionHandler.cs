using UnityEngine;

public class MissionHandler : MonoBehaviour
{
	public GameObject[] Missions;
	private static MissionHandler instance;

	public static MissionHandler Instance
	{
		get
		{
			if (instance == null)
			{
				instance = FindObjectOfType(typeof(MissionHandler)) as MissionHandler;
			}
			return instance;
		}
	}

	/// <summary>
	/// Shows mission MissionNumber, counted from 1, and hides the others.
	/// </summary>
	public void MissionLoader(int MissionNumber)
	{
		for (int i = 0; i < Missions.Length; i++)
		{
			Missions[i].SetActive(i == MissionNumber - 1);
		}
	}
}
