/*
 * Declares the item categories and a car-part Item subclass that adds nothing.
 */
using UnityEngine;

public enum ItemType
{
    WEAPON,
    CAR_EQUIPMENT,
    TOOL
}

public class CarComponent : Item
{
}
