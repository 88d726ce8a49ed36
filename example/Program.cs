// The host's part: no Unity runs here. It starts on the main menu, then turns each typed line into
// input for the engine stand-in, until Application.Quit or the end of input.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.SceneManagement;

// Invariant culture makes float.TryParse and the 0.00 formats use a dot as decimal separator,
// whatever the machine's locale.
CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
Scenes.Register();
SceneManager.LoadScene(Scenes.Menu);
string line;
while (!Engine.quitRequested && (line = Console.ReadLine()) != null)
{
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0) continue;
    // Found again on every line, because play replaces the menu scene; it is null once that scene
    // is gone.
    mainmenu menu = Engine.objects.Select(o => o.GetComponent<mainmenu>()).FirstOrDefault(m => m != null);
    GameObject target = Engine.Find(words[0]);
    // A Vector2 only for exactly four words ending in two numbers, as in "player OnMove 1 0";
    // otherwise null.
    object value = words.Length == 4 && float.TryParse(words[2], out float x) && float.TryParse(words[3], out float y) ? new Vector2(x, y) : null;
    // Commands are matched before object names, so an object called click never receives a
    // message.
    if (words[0] == "play" && menu != null) menu.playGame();
    else if (words[0] == "quit" && menu != null) menu.quitGame();
    else if (words[0] == "trigger" && words.Length == 3 && Engine.Find(words[1]) != null && Engine.Find(words[2]) != null)
        Engine.Trigger(Engine.Find(words[1]), Engine.Find(words[2]));
    else if (words[0] == "key" && words.Length == 2 && Enum.TryParse(words[1], out KeyCode key) && Enum.IsDefined(key)) Engine.Press(key);
    else if (words[0] == "click") Engine.Press(0);
    else if (words[0] == "frames" && words.Length == 2 && int.TryParse(words[1], out int count))
    {
        // A fixed step of 1/60 s per frame, so "frames 60" runs one second.
        for (int i = 0; i < count; i++) Engine.Frame(1 / 60f);
        PrintState();
    }
    else if (target != null && (words.Length == 2 || value != null)) Engine.Send(target, words[1], new InputValue(value));
    else Console.WriteLine($"unknown object or command: {line}");
}

static string At(Transform t) => $"({t.position.x:0.00}, {t.position.y:0.00})";

static void PrintState()
{
    GameObject player = Engine.Find("player"), car = Engine.Find("car"), weapon = Engine.Find("weapon");
    if (player != null)
        Console.WriteLine($"player {At(player.transform)} rotation {player.transform.eulerAngles.z:0.#} inCar {player.GetComponent<ControllerPerson1>().inCar} visible {player.GetComponent<Renderer>().enabled}");
    // Only active objects are listed.
    foreach (GameObject part in GameObject.FindGameObjectsWithTag("Portable"))
        Console.WriteLine($"part {part.name} {At(part.transform)} carried {part.GetComponent<ControllerRoue>().pris}");
    if (car != null)
    {
        ControllerVoiture1 voiture = car.GetComponent<ControllerVoiture1>();
        // IndexOf gives -1 when the current sprite is not one of cars.
        Console.WriteLine($"car {At(car.transform)} rotation {car.transform.eulerAngles.z:0.#} sprite cars[{voiture.cars.IndexOf(car.GetComponent<SpriteRenderer>().sprite)}]");
        // A null trunk prints an empty list.
        Console.WriteLine("trunk:" + string.Concat(voiture.trunk?.getTrunkContent().Select(i => $" (row {i.Value.Key}, column {i.Value.Value}, length {i.Key.length})") ?? []));
        Console.WriteLine("trunk UI cells:" + string.Concat(Engine.Find("itemSlotContainer").transform.Cast<RectTransform>()
            .Where(c => c.gameObject.activeSelf).Select(c => $" ({c.anchoredPosition.x}, {c.anchoredPosition.y})")));
    }
    foreach (Camera view in Engine.objects.Select(o => o.GetComponent<Camera>()).Where(c => c != null))
        Console.WriteLine($"camera {view.gameObject.name} {(view.enabled ? "on" : "off")} {At(view.transform)} z {view.transform.position.z}");
    Utility utility = Scenes.Weapon();
    if (utility != null)
        Console.WriteLine($"weapon magazine {utility.remainingInMagazine} reserve {utility.remainingAmmo} light {weapon.GetComponent<Light>().color}");
}
