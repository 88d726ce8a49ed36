/*
 * Tracks ammunition for equipment: fire spends a round from the magazine, and reload tops the
 * magazine up from a reserve that starts at 10.
 */
using UnityEngine;

public class Utility : CarEquipment
{

    public int remainingAmmo;
    public int remainingInMagazine;
    public int magazineSize;
    public float reloadTime;

    private Transform transform;

    public Utility(int magazineSize)
    {
        this.magazineSize = magazineSize;
        this.remainingInMagazine = magazineSize;
        this.remainingAmmo = 10; 
    }

    public bool fire()
    {
        if(remainingInMagazine > 0)
        {
            remainingInMagazine--;
            return true;
        }

        return false;
    }

    public bool reload()
    {
        // Refuses only when the reserve is empty; a full magazine still returns true with nothing
        // moved.
        if (!canReload()) return false;

        int missingInMagazine = this.magazineSize - this.remainingInMagazine;
        int newAmmoCount = this.remainingAmmo - missingInMagazine;

        // Magazine 5 with 1 left and 3 in reserve: missing 4, count −1, so 3 are loaded, giving
        // magazine 4 and reserve 0.
        if (newAmmoCount < 0)
        {
            missingInMagazine += newAmmoCount;
            newAmmoCount = 0;

        }

        this.remainingInMagazine += missingInMagazine;
        this.remainingAmmo = newAmmoCount;
        return true;
    }

    public bool canReload()
    {
        return this.remainingAmmo > 0;
    }

    public bool isEmpty()
    {
        return this.remainingInMagazine == 0;
    }

}
