using Xunit;

public class UtilityTests
{
    [Fact]
    public void FiresUntilEmptyAndReloadsOnlyWhatTheReserveHolds()
    {
        var utility = new Utility(5) { remainingAmmo = 2 };
        for (int i = 0; i < 5; i++) Assert.True(utility.fire());
        Assert.False(utility.fire());
        Assert.Equal((0, 2), (utility.remainingInMagazine, utility.remainingAmmo));

        utility.remainingInMagazine = 1;
        Assert.True(utility.reload());
        Assert.Equal((3, 0), (utility.remainingInMagazine, utility.remainingAmmo));
        Assert.False(utility.reload());
        Assert.Equal(3, utility.remainingInMagazine);
    }
}
