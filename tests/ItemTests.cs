using System.Reflection;
using Xunit;

public class ItemTests
{
    [Fact]
    public void FiresUntilEmptyAndReloadsOnlyWhatTheReserveHolds()
    {
        var utility = new Utility(5) { remainingAmmo = 2 };
        for (int i = 0; i < 5; i++) Assert.True(utility.fire());
        Assert.False(utility.fire());
        Assert.Equal((0, 2), (utility.remainingInMagazine, utility.remainingAmmo));

        // Reload moves only what the reserve holds: 1 + 2 = 3, leaving the reserve at 0; with an
        // empty reserve it fails and changes nothing.
        utility.remainingInMagazine = 1;
        Assert.True(utility.reload());
        Assert.Equal((3, 0), (utility.remainingInMagazine, utility.remainingAmmo));
        Assert.False(utility.reload());
        Assert.Equal(3, utility.remainingInMagazine);
    }

    [Fact]
    public void AReinforcementHitThroughAnItemLosesWhatItsResistanceLetsThrough()
    {
        Item armour = new Reinforcement { resistance = 0.25f };
        armour.damage(20);
        Assert.Equal(85f, typeof(Item).GetField("health", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(armour));
    }
}
