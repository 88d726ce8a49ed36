// The host's part of the scenes: there are no scene files here, so the scenes are built in code,
// with the serialized fields set as Unity's scene loading would, and plain named Sprites for art.
// The example and the tests load these same scenes.
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.InputSystem;

public static class Scenes
{
    public const string Menu = "MainMenu";

    public static void Register()
    {
        Engine.scenes[Menu] = () => new GameObject("menu", typeof(mainmenu));
        Engine.scenes["Fonctionnel"] = BuildFonctionnel;
    }

    static void BuildFonctionnel()
    {
        // The player comes first, so a part that it loads in a frame shows in the trunk UI that frame.
        var player = new GameObject("player", typeof(SpriteRenderer), typeof(PlayerInput), typeof(Collider), typeof(ControllerPerson1)) { tag = "Equipe1" };

        var ui = new GameObject("ui");
        var container = new GameObject("itemSlotContainer", typeof(RectTransform));
        container.transform.parent = ui.transform;
        foreach (string template in new[] { "singleSlotTemplate", "doubleSlotTemplate" })
        {
            var slot = new GameObject(template, typeof(RectTransform));
            slot.transform.parent = container.transform;
            slot.SetActive(false);
        }

        var car = new GameObject("car", typeof(SpriteRenderer), typeof(PlayerInput), typeof(ControllerVoiture1)) { tag = "VoitureEquipe1" };
        car.transform.position = new Vector3(4, 2, 0);
        var voiture = car.GetComponent<ControllerVoiture1>();
        voiture.cars = Enumerable.Range(0, 8).Select(i => new Sprite { name = "car" + i }).ToList();
        car.GetComponent<SpriteRenderer>().sprite = voiture.cars[0];
        typeof(ControllerVoiture1).GetField("ui", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(voiture, ui.AddComponent<TrunkUI>());

        var trunk = new GameObject("trunk", typeof(Collider), typeof(TrunkColliderController)) { tag = "CoffreEquipe1" };
        trunk.transform.position = new Vector3(4, 1, 0);
        player.GetComponent<ControllerPerson1>().coffreCollider = trunk.transform;

        // Six parts to the right fill the trunk; the three to the left build the car.
        string[] parts = { "Roue", "Tank", "Motor", "Roue", "Tank", "Motor", "Motor", "Roue", "Tank" };
        for (int i = 0; i < parts.Length; i++)
        {
            new GameObject(parts[i], typeof(ControllerRoue)) { tag = "Portable" }.transform.position =
                i < 6 ? new Vector3(6 + 2 * i, 4, 0) : new Vector3(2 - 2 * (i - 6), 4, 0);
        }

        var start = new GameObject("CameraStart", typeof(Camera));
        var cameraE1 = new GameObject("CameraE1", typeof(Camera), typeof(camera));
        cameraE1.GetComponent<camera>().Voiture = car;
        var cameraE2 = new GameObject("CameraE2", typeof(Camera), typeof(camera1));
        cameraE2.GetComponent<camera1>().Voiture = car;
        var lancer = new GameObject("lancerGame", typeof(lancerGame)).GetComponent<lancerGame>();
        lancer.CameraStart = start.GetComponent<Camera>();
        lancer.CameraE1 = cameraE1.GetComponent<Camera>();
        lancer.CameraE2 = cameraE2.GetComponent<Camera>();

        new GameObject("weapon", typeof(Light), typeof(RocketLauncherController)).GetComponent<RocketLauncherController>().magazineSize = 2;
    }

    /// <summary>The weapon's Utility, once its controller has started.</summary>
    public static Utility Weapon()
    {
        UtilityController controller = Engine.Find("weapon")?.GetComponent<UtilityController>();
        return controller == null ? null : (Utility)typeof(UtilityController).GetField("utility", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(controller);
    }
}
