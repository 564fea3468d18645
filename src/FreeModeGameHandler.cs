/*
 * Treats each child of this object as a reward checkpoint, counts the checkpoint hits reported
 * through isLevelCompleted, and ends the level as won through GameManager once the count equals
 * the number of children captured at Start. ActiveMe reactivates any hidden checkpoints after a
 * delay.
 */
using System.Collections;
using UnityEngine;

public class FreeModeGameHandler : MonoBehaviour
{
    public Transform[] my_checPoints;
   public int  counter=0;
    private void Start()
    {
        GetAllRewardCheckPoints();
    }

    void GetAllRewardCheckPoints()
    {
        my_checPoints = new Transform[transform.childCount];
        for (int i = 0; i < transform.childCount; i++)
        {
            my_checPoints[i] = transform.GetChild(i);
        }
    }

    
    void LevelCompleted()
    {
        GameManager.Instance.gameState = GameManager.GameState.LevelEnd;
        GameManager.Instance.gameoverTag = GameManager.GameoverTag.YouWon;
        GameManager.Instance.LevelEnd();
    }


    public void ActiveMe(float Time)
    {
        StartCoroutine(WaitForSeconds(Time));
    }

    IEnumerator WaitForSeconds(float Time)
    {
        yield return new WaitForSeconds(Time);
        for (int i = 0; i < transform.childCount; i++)
        {
            if (!my_checPoints[i].gameObject.activeInHierarchy)
                my_checPoints[i].gameObject.SetActive(true);
        }
    }

    public void isLevelCompleted()
    {
        counter = counter + 1;
        // The test is equality, so with 3 checkpoints the third call ends the level, and later
        // calls pass 3 and never end it again.
        if (counter == my_checPoints.Length)
        {
            Debug.Log(" Level End");
            LevelCompleted();
        }
        Debug.LogWarning(" Counter " + counter);
    }
    

    private void Update()
    {
        
    }

}
