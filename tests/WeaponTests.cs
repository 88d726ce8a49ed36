using UnityEngine;
using Xunit;

public class WeaponTests : InScene
{
    [Fact]
    public void TheRocketLauncherFiresAndReloads()
    {
        Assert.Equal(Color.white, Engine.Find("weapon").GetComponent<Light>().color);
        Utility weapon = Scenes.Weapon();
        Assert.Equal((2, 5), (weapon.remainingInMagazine, weapon.remainingAmmo));

        Engine.Press(0);
        Frames(1);
        Assert.Equal((1, 5), (weapon.remainingInMagazine, weapon.remainingAmmo));
        Engine.Press(KeyCode.R);
        Frames(1);
        Assert.Equal((2, 4), (weapon.remainingInMagazine, weapon.remainingAmmo));
        Engine.Press(0);
        Frames(1);
        Engine.Press(0);
        Frames(1);
        // No R is pressed, yet the magazine ends full again: two shots, then two rounds moved from
        // a reserve of 4.
        Assert.Equal((2, 2), (weapon.remainingInMagazine, weapon.remainingAmmo));
    }
}
