using UnityEngine;

/// <summary>
/// Car equipment that starts with 100 health.
/// </summary>
public class Reinforcement : CarEquipment
{
    public float resistance; 
    public Reinforcement()
    {
        this.health = 100;
    }

    /// <summary>
    /// Hides Item.damage rather than overriding it, so a call through an Item reference uses the
    /// base subtraction.
    /// </summary>
    public void damage(int damage)
    {
        this.health *= (1 - resistance) * damage;
    }
}
