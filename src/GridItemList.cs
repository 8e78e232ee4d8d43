/*
 * Holds two inspector-assigned GameObject arrays, one of grid items and one of coin grid items.
 */
using UnityEngine;

public class GridItemList : MonoBehaviour
{
    public GameObject[] gridItems;

    public GameObject[] gridItems_Coin;
}
