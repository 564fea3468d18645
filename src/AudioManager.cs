/*
 * Loads a fixed set of sound clips from Resources when the object wakes, applies the saved music
 * setting to every AudioSource in the scene, and plays one-shot effects through the AudioSource on
 * its own GameObject. Other scripts reach it through the static Instance, which is found by a
 * scene search on first use.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour
{
	public AudioClip  MainMenuClip,  GameOverClip,  ButtonClickClip,  InGameClip,  LevelFailClip,  LevelWinClip, GetCheckPointClip;

    public AudioSource[] audioSourcesArr;
    public AudioSource MyAudioSource;
    private static AudioManager instance;

    public static AudioManager Instance
    {
        get
        {
            if (instance == null)
            {
                // The scene is searched only while the cached reference is null, so the cost is
                // paid once; the result stays null if the scene has no AudioManager.
                instance = FindObjectOfType(typeof(AudioManager)) as AudioManager;
            }
            return instance;
        }

    }

    public void  FindAllAudioSouceandMuteThem()
	{
        // This affects only the sources that exist at the moment of the call, so sources created
        // later keep their own mute state until it is called again.
        audioSourcesArr = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
        // Only the exact string "true" mutes; any other stored value, including a key that was
        // never set, unmutes every found source.
        if (PlayerPrefs.GetString(GameDataBase.MusicOff) == "true")
        {
            for (int i = 0; i < audioSourcesArr.Length; i++)
            {
                audioSourcesArr[i].mute = true;
            }
        }
        else
        {
            for (int i = 0; i < audioSourcesArr.Length; i++)
            {
                audioSourcesArr[i].mute = false;
            }
        }
    }

    private void Awake()
    {
        // All the play methods below send their clips through this component, so the GameObject
        // needs its own AudioSource.
        MyAudioSource = GetComponent<AudioSource>();
        MainMenuClip = Resources.Load<AudioClip>(GameDataBase.MainMenuClipPath);
        InGameClip = Resources.Load<AudioClip>(GameDataBase.InGameClipPath);
        ButtonClickClip = Resources.Load<AudioClip>(GameDataBase.ButtonClipPath);
        LevelFailClip = Resources.Load<AudioClip>(GameDataBase.LevelFailClip);
        LevelWinClip = Resources.Load<AudioClip>(GameDataBase.LevelWinClip);
        GetCheckPointClip = Resources.Load<AudioClip>(GameDataBase.GetCheckPointClip);
        FindAllAudioSouceandMuteThem();

    }
    public void OnClickSound()
    {
        MyAudioSource.PlayOneShot(ButtonClickClip);
        Debug.Log("ClickSoundPlayed");
    }

    public void OnLevelWinPlaySound()
    {
        MyAudioSource.PlayOneShot(LevelWinClip);
        Debug.Log("OnLevelWinPlaySound");
    }

    public void OnLevelFailPlaySound()
    {
        MyAudioSource.PlayOneShot(LevelFailClip);
        Debug.Log("OnLevelFailPlaySound");
    }

    public void OnGetCheckPointSound()
    {
        MyAudioSource.PlayOneShot(GetCheckPointClip);
        Debug.LogWarning("OnGetCheckPointSound");
    }
}
