/*
 * Tags a game object with an ItemType, which is PROP by default.
 */
using UnityEngine;

public class ItemTag :MonoBehaviour
{
    public ItemType itemType = ItemType.PROP;
}
