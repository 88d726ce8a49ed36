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
    /// Resistance takes its share off each hit, also through an Item reference.
    /// </summary>
    public override void damage(int damage)
    {
        this.health -= (1 - resistance) * damage;
    }
}
