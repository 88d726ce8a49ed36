using System.Linq;
using UnityEngine;
using Xunit;

public class TrunkTests : InScene
{
    [Fact]
    public void ATwoLongItemTakesOnlyItsOwnCells()
    {
        var trunk = new Trunk();
        var wide = new Item { length = 2 };
        Assert.True(trunk.addItem(wide, 0, 1));
        // The item at (0, 1) blocks a 2-long item at (0, 0) but leaves (0, 0) free for a Tool.
        Assert.False(trunk.addItem(new Item { length = 2 }, 0, 0));
        Assert.True(trunk.addItem(new Tool(), 0, 0));

        Assert.True(trunk.removeItem(wide));
        Assert.False(trunk.removeItem(wide));
        // (0, 0) still holds the first Tool after the wide item is removed.
        Assert.False(trunk.addItem(new Tool(), 0, 0));
        Assert.True(trunk.addItem(new Item { length = 2 }, 0, 1));
    }

    [Fact]
    public void AddsAtTheEndOfTheFirstRowWithRoomUntilFull()
    {
        var trunk = new Trunk();
        Item wide = new Item { length = 2 }, skipsRow = new Item { length = 2 }, first = new Tool(), second = new Tool();
        Assert.True(trunk.addToFirstSlot(wide));
        Assert.True(trunk.addToFirstSlot(skipsRow));
        Assert.True(trunk.addToFirstSlot(first));
        Assert.True(trunk.addToFirstSlot(second));
        Assert.False(trunk.addToFirstSlot(new Tool()));
        // Pairs are (row, column). Each 2-long item starts at column 1 of a row, so the second
        // goes to row 1; the Tools then fill column 0 of both rows, and nothing more fits.
        Assert.Equal(new[] { (0, 1), (1, 1), (0, 0), (1, 0) },
            new[] { wide, skipsRow, first, second }.Select(i => (trunk.getTrunkContent()[i].Key, trunk.getTrunkContent()[i].Value)));
    }

    [Fact]
    public void APickedUpPartGoesIntoTheTrunkAndItsUIOnceCarriedToIt()
    {
        WalkTo(6, 4);
        Send("player", "OnPickUp");
        Frames(1);
        // Picking up only carries the part; it is loaded once the player reaches the trunk.
        Assert.Empty(Voiture.trunk.getTrunkContent());
        WalkTo(4, 1.5f);
        Assert.Equal((0, 2), Voiture.trunk.getTrunkContent().Values.Select(v => (v.Key, v.Value)).Single());
        Assert.Equal(8, GameObject.FindGameObjectsWithTag("Portable").Length);
        var cell = Engine.Find("itemSlotContainer").transform.Cast<RectTransform>().Single(c => c.gameObject.activeSelf);
        Assert.Equal(new Vector2(200, 0), cell.anchoredPosition);
    }

    [Fact]
    public void TheTrunkTriggerLoadsACarriedPartOnce()
    {
        WalkTo(6, 4);
        Send("player", "OnPickUp");
        WalkTo(4, 2.5f);
        Send("player", "OnMove", 0, -0.9f);
        Frames(6);
        // The colliders meet as the player steps within one unit of the trunk in the next frame.
        Engine.Trigger(Engine.Find("player"), Engine.Find("trunk"));
        Assert.Single(Voiture.trunk.getTrunkContent());
        Frames(1);
        // Another frame must not load the same part a second time.
        Assert.Single(Voiture.trunk.getTrunkContent());
    }

    [Fact]
    public void MotorRoueAndTankDroppedByTheCarBuildIt()
    {
        // Motor, Roue, Tank
        foreach ((int x, int sprite) in new[] { (2, 1), (0, 6), (-2, 7) })
        {
            WalkTo(x, 4);
            Send("player", "OnPickUp");
            Transform part = GameObject.FindGameObjectsWithTag("Portable").Single(p => p.GetComponent<ControllerRoue>().pris).transform;
            WalkToCar();
            Assert.True(part.GetComponent<ControllerRoue>().pris);
            Assert.Equal(Player.position, part.position);
            Send("player", "OnPickUp");
            Frames(1);
            Assert.DoesNotContain(part.gameObject, Engine.objects);
            Assert.Same(Voiture.cars[sprite], Car.GetComponent<SpriteRenderer>().sprite);
        }
        Assert.Empty(Voiture.trunk.getTrunkContent());
    }
}
