// Small replacement for the third-party mini-map package that bl_CreateItemExample is written for: own code, with only the members it calls.
using System.Collections;
using UnityEngine;

public class bl_MMItemInfo
{
	public Vector3 Position;

	public bl_MMItemInfo(Vector3 position)
	{
		Position = position;
	}
}

public class bl_MiniMap : MonoBehaviour
{
	public float HitEffectStrength;
	public float HitEffectDuration = 0.5f;

	public void CreateNewItem(bl_MMItemInfo item)
	{
		GameObject marker = new GameObject("MiniMapItem");
		marker.transform.position = item.Position;
		marker.transform.SetParent(transform);
	}

	public void DoHitEffect()
	{
		StartCoroutine(HitEffect());
	}

	IEnumerator HitEffect()
	{
		for (float t = 0; t < HitEffectDuration; t += Time.deltaTime)
		{
			HitEffectStrength = Mathf.Lerp(1, 0, t / HitEffectDuration);
			yield return null;
		}
		HitEffectStrength = 0;
	}
}

public class bl_MMExampleManager : MonoBehaviour
{
	public bl_MiniMap GetActiveMiniMap => FindObjectOfType<bl_MiniMap>();
}
