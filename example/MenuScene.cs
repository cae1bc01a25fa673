// The engine's part: builds the menu scene, wakes its scripts, runs a frame per input line.
using UnityEngine;
public class MenuScene
{
    public MainMenu menu = new MainMenu();
    public LevelSelection levels = new LevelSelection();
    public VehicleSelection vehicles = new VehicleSelection();
    public MenuScene()
    {
        // quitting is static, so each new scene resets it; otherwise Run would stop at once after
        // an earlier scene quit.
        Application.quitting = false;
        // Fills each public GameObject field of MainMenu with an object named for the field; only
        // ExitPanel starts hidden.
        foreach (var field in typeof(MainMenu).GetFields().Where(field => field.FieldType == typeof(GameObject)))
            field.SetValue(menu, new GameObject(field.Name) { activeSelf = field.Name != "ExitPanel" });
        levels.locks = Objects("levelLock", 4);
        vehicles.locks = Objects("vehicleLock", 2);
        vehicles.texts = Objects("vehicleText", 2);
        // All Awake calls come before Start, as in Unity.
        menu.SendMessage("Awake");
        levels.SendMessage("Awake");
        vehicles.SendMessage("Awake");
        menu.SendMessage("Start");
    }
    static GameObject[] Objects(string name, int count) => Enumerable.Range(0, count).Select(i => new GameObject(name + i)).ToArray();
    public void Frame(string line)
    {
        Input.keyDown = line == "Escape" ? KeyCode.Escape : null;
        menu.SendMessage("Update");
        // Other non-empty lines name a MainMenu method, called after Update; for example "Play"
        // runs the menu's Play.
        if (line != "" && line != "Escape") menu.SendMessage(line);
    }
    public void Run(TextReader input)
    {
        string line;
        while (!Application.quitting && (line = input.ReadLine()) != null) Frame(line);
    }
    static void Main() => new MenuScene().Run(Console.In);
}
