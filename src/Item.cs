/*
 * Base item: Trunk places it by length columns, damage lowers health, and rarity, private with no
 * setter, stays COMMON.
 */
using UnityEngine;

public enum Rarity
{
    COMMON,
    RARE,
    LEGENDARY,
    EPIC
}

public class Item
{
    
    private Rarity rarity;
    public ItemType itemType;
    public int length;

    protected float health;

    public virtual void damage(int damage)
    {
        this.health -= damage;
    }

    public Rarity getRarity()
    {
        return this.rarity;
    }



}
