// Replacement for the minimap asset's item (bl_MiniMapItem): the component sits on the item's
// minimap icon; hiding hides the icon, destroying removes it.
using UnityEngine;

public class bl_MiniMapItem : MonoBehaviour
{
    public void HideItem() { gameObject.SetActive(false); }

    public void DestroyItem(bool immediate) { Destroy(gameObject); }
}
