/*
 * Marks the level as selected and loads it once something whose root object is tagged Player
 * enters this trigger, then hides the trigger.
 */
using UnityEngine;

public class LevelLoader : MonoBehaviour {
    public int LevelNumber;
	private bool hitwithlevelloader=false; 

    void OnTriggerEnter(Collider Other)
    {
        if (Other.gameObject.transform.root.tag == "Player" && !hitwithlevelloader)
        {
			// The flag stops a second load if another collider enters before deactivation.
			hitwithlevelloader=!hitwithlevelloader;
             PlayerPrefs.SetInt(GameDataBase.SelectedMissionNumber, LevelNumber);
            MissionHandler.Instance.MissionLoader(LevelNumber);
            Debug.Log("\n ********* SelectedMissionNumber = " + PlayerPrefs.GetInt(GameDataBase.SelectedMissionNumber) + "  ******** ");
            gameObject.SetActive(false);
        }
    }
    
}
