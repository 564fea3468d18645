/*
 * Example input handler: the Fire1 button raycasts from the mouse into the scene and adds a
 * minimap item at the hit point, and the H key triggers the minimap's hit effect.
 */
using UnityEngine;

public class bl_CreateItemExample : MonoBehaviour
{
    bl_MMExampleManager exampler;
    bl_MiniMap MiniMap = null;

    void Start()
    {
        exampler = GetComponent<bl_MMExampleManager>();
        MiniMap = exampler.GetActiveMiniMap;
    }

    void Update()
    {
        // This script stays inert if Start found no active minimap.
        if (MiniMap == null)
            return;

        if (Input.GetButtonDown("Fire1"))
        {
            CreateItem();
        }

        if(Input.GetKeyDown(KeyCode.H))
        {
            MiniMap.DoHitEffect();
        }
    }

    void CreateItem()
    {
        Ray pos = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;
        if (Physics.Raycast(pos, out hit))
        {
            Debug.DrawLine(pos.origin, hit.point, Color.red);

            bl_MMItemInfo i = new bl_MMItemInfo(hit.point);
            MiniMap.CreateNewItem(i);
        }
    }
}
