using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class PlayerAndCarTests : InScene
{
    [Fact]
    public void WalkingAndTurningMoveThePlayerOnlyOnFoot()
    {
        Send("player", "OnRotate", 1, 0);
        Frames(1);
        Assert.Equal(350, Player.eulerAngles.z, 3);
        Send("player", "OnRotate", 0, 0);
        WalkToCar();
        AssertAt(4, 2.5f, Player);

        Send("player", "OnEnterLeave");
        Send("player", "OnRotate", 1, 0);
        Send("player", "OnMove", 1, 0);
        // Inside the car, moving and turning inputs leave the player's position and angle
        // unchanged.
        Frames(10);
        AssertAt(4, 2.5f, Player);
        Assert.Equal(350, Player.eulerAngles.z, 3);
    }

    [Fact]
    public void EnteringTakesOneUnitAndLeavingPutsThePlayerBackOnTheCar()
    {
        // From its starting spot the player is too far from the car to enter.
        Send("player", "OnEnterLeave");
        Assert.False(Player.GetComponent<ControllerPerson1>().inCar);

        WalkToCar();
        Send("player", "OnEnterLeave");
        Assert.True(Player.GetComponent<ControllerPerson1>().inCar);
        Assert.False(Player.GetComponent<Renderer>().enabled);

        Send("player", "OnEnterLeave");
        Assert.False(Player.GetComponent<ControllerPerson1>().inCar);
        Assert.True(Player.GetComponent<Renderer>().enabled);
        // Leaving places the player exactly at the car's position.
        Assert.Equal(Car.position, Player.position);
    }

    [Fact]
    public void TheCarDrivesOnlyAsCars7WithThePlayerInside()
    {
        WalkToCar();
        Send("player", "OnEnterLeave");
        Frames(1);
        Send("car", "OnAccelerateOn");
        Frames(30);
        // With the player inside but the sprite not cars[7], the car does not move.
        AssertAt(4, 2, Car);

        Send("car", "OnAccelerateOff");
        Send("player", "OnEnterLeave");
        Frames(1);
        Car.GetComponent<SpriteRenderer>().sprite = Voiture.cars[7];
        Send("car", "OnAccelerateOn");
        Frames(30);
        // cars[7] without the player inside does not move it either.
        AssertAt(4, 2, Car);

        Send("player", "OnEnterLeave");
        Frames(1);
        Send("car", "OnAccelerateOn");
        Frames(30);
        // Only both together drive it: it moves along y, with x unchanged.
        Assert.Equal(4, Car.position.x, 3);
        Assert.True(Car.position.y > 2.5f);

        Send("car", "OnAccelerateOff");
        // After release it stops within 120 frames and then stays put.
        Frames(120);
        Vector3 stopped = Car.position;
        Frames(60);
        Assert.Equal(stopped, Car.position);
    }

    [Fact]
    public void RespawnPutsThePlayerOnTheCar()
    {
        WalkTo(8, 5);
        Send("player", "respawn");
        Assert.Equal(Car.position, Player.position);
    }

    [Fact]
    public void StartSwitchesFromTheStartCameraToTheTeamCameras()
    {
        bool[] On() => new[] { "CameraStart", "CameraE1", "CameraE2" }.Select(c => Engine.Find(c).GetComponent<Camera>().enabled).ToArray();
        Frames(1);
        Assert.Equal(new[] { true, false, false }, On());
        Send("player", "OnStart");
        Frames(1);
        Assert.Equal(new[] { false, true, true }, On());
    }

    [Fact]
    public void TheTeamCamerasFollowTheCar()
    {
        Car.position = new Vector3(7, 3, 0);
        Frames(1);
        // The team cameras copy the car's x and y and keep z at -10.
        Assert.Equal(new Vector3(7, 3, -10), Engine.Find("CameraE1").transform.position);
        Assert.Equal(new Vector3(7, 3, -10), Engine.Find("CameraE2").transform.position);
    }

    [Fact]
    public void PlayLoadsFonctionnel()
    {
        SceneManager.LoadScene(Scenes.Menu);
        Assert.Null(Engine.Find("player"));
        Engine.Find("menu").GetComponent<mainmenu>().playGame();
        Assert.NotNull(Engine.Find("player"));
        Assert.Null(Engine.Find("menu"));
    }
}
