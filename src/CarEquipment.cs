/*
 * An Item subtype with no members of its own, the base of Utility and Reinforcement.
 */
using UnityEngine;

public class CarEquipment : Item
{
}
