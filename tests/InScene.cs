using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.SceneManagement;
using Xunit;

// The scene is static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on the example's scene "Fonctionnel", after its first frame.</summary>
public abstract class InScene
{
    protected InScene()
    {
        Scenes.Register();
        SceneManager.LoadScene("Fonctionnel");
        Frames(1);
    }

    protected static void Frames(int count)
    {
        for (int i = 0; i < count; i++) Engine.Frame(1 / 60f);
    }

    protected static void Send(string name, string action, float x = 0, float y = 0) =>
        Engine.Send(Engine.Find(name), action, new InputValue(new Vector2(x, y)));

    protected static Transform Player => Engine.Find("player").transform;
    protected static Transform Car => Engine.Find("car").transform;
    protected static ControllerVoiture1 Voiture => Car.GetComponent<ControllerVoiture1>();

    protected static void AssertAt(float x, float y, Transform transform)
    {
        Assert.Equal(x, transform.position.x, 3);
        Assert.Equal(y, transform.position.y, 3);
    }

    /// <summary>Walks along x, then along y, a whole number of frames, then stops.</summary>
    protected static void WalkTo(float x, float y)
    {
        Vector3 from = Player.position;
        Send("player", "OnMove", System.Math.Sign(x - from.x), 0);
        Frames((int)System.Math.Round(System.Math.Abs(x - from.x) * 12));
        Send("player", "OnMove", 0, System.Math.Sign(y - from.y));
        Frames((int)System.Math.Round(System.Math.Abs(y - from.y) * 12));
        Send("player", "OnMove", 0, 0);
    }

    /// <summary>Walks to half a unit above the car.</summary>
    protected static void WalkToCar() => WalkTo(4, 2.5f);
}
