using UnityEngine;

/// <summary>
/// One-column item, used for every picked-up part.
/// </summary>
public class Tool : Item
{
    public Tool()
    {
        this.length = 1;
    }
}
