using UnityEngine;

/// <summary>
/// Item with no extra state, used for every picked-up part.
/// </summary>
public class Tool : Item
{

}
