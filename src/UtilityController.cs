/*
 * Drives a Utility from mouse and keyboard. Start builds it from the inspector's magazineSize and
 * maxAmmo and colours the attached Light by its rarity; each frame R reloads and a left click
 * fires, reloading at once when that empties the magazine.
 */
using UnityEngine;

public class UtilityController : MonoBehaviour
{

    private Utility utility;
    public int magazineSize = 1;
    public int maxAmmo = 5;
    private Light light;


    public Transform projectile;

    void Start()
    {
        // Created here, so Update must not run before Start; its reserve is maxAmmo.
        this.utility = new Utility(magazineSize);
        this.utility.remainingAmmo = maxAmmo;
        // The Light must be on the same object.
        light = GetComponent<Light>();

        switch (utility.getRarity())
        {

            case Rarity.COMMON:
                light.color = Color.white;
                break;

            case Rarity.RARE:
                light.color = Color.blue;
                break;

            case Rarity.EPIC:
                light.color = Color.magenta;
                break;

            case Rarity.LEGENDARY:
                light.color = Color.red;
                break;
        }

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.R))
        {
            utility.reload();
        }

        if (Input.GetMouseButtonDown(0))
        {
            // A click on an empty magazine does nothing.
            if (utility.isEmpty()) return;
            utility.fire();

            if (utility.isEmpty())
            {
                // With magazineSize 1 and maxAmmo 5, each click fires and reloads, so six shots
                // are fired before clicks stop doing anything.
                utility.reload();
            }

        }

    }
}
