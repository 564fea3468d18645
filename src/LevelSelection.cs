/*
 * Sorts this object's children into locked and unlocked level buttons by name, then every frame
 * hides locks and shows buttons up to the cleared level read from PlayerPrefs.
 */
using System.Collections.Generic;
using UnityEngine;

public class LevelSelection : MonoBehaviour {
    public List<GameObject> UnlockedLevels;
    public List<GameObject> LockedLevels;
    public int current_level;
    void Awake()
    {
        current_level = PlayerPrefs.GetInt(GameDataBase.LevelCleared);
        // Names containing Lock go to LockedLevels, CloseLevel and Play are skipped, and the rest
        // count as unlocked; list order follows child order.
        for (int i = 0; i < transform.childCount; i++)
        {
            if (transform.GetChild(i).name.Contains("Lock"))
                LockedLevels.Add(transform.GetChild(i).gameObject);
            
            else if (transform.GetChild(i).name.Contains("CloseLevel"))
            {
                continue;
            }
            else if (transform.GetChild(i).name.Contains("Play"))
            {
                continue;
            }
            else          
                UnlockedLevels.Add(transform.GetChild(i).gameObject);
            
        }
    }
    void UnlockLevels(int LevelCleared)
    {
        current_level = PlayerPrefs.GetInt(GameDataBase.LevelCleared);
        for (int i = 0; i < LockedLevels.Count; i++)
        {            
            // A level unlocks when its index is at most LevelCleared: with 2, indices 0, 1 and 2
            // open.
            if (LevelCleared >= i)
            {                                
                LockedLevels[i].SetActive(false);
            }                     
        }
        for (int i = 0; i < UnlockedLevels.Count; i++)
        {
            if (LevelCleared < i)
            {
                UnlockedLevels[i].SetActive(false);
            }
            else
            {
                UnlockedLevels[i].SetActive(true);
            }
        }
    }
    public void SelectedLevelNumber(int selectedlevelnumber)
    {
        PlayerPrefs.SetInt(GameDataBase.SelectedLevel, selectedlevelnumber);
        gameObject.SetActive(false);
        startScript.Instance.OnClickPlay();
    }
    void Update()
    {       
        // UnlockLevels rereads current_level after using its argument, so each frame uses the
        // previous read.
        UnlockLevels(current_level);
    }
}
