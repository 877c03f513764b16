// Example: plays the engine's part.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class Scene
{
    /// <summary>
    /// Reaches the private instance members that Unity would fill and call itself.
    /// </summary>
    const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

    public GameObject MenuPanel = new GameObject { name = "Menu" };
    public GameObject LoadPanel = new GameObject { name = "Load" };
    public GameObject LevelsPanel = new GameObject { name = "Levels" };
    public GameObject[] Panels;
    public Sprite[] Backgrounds = { new Sprite { name = "Forest" }, new Sprite { name = "Sea" } };
    public Image BackgroundImage = new Image();
    public Text LoadText = new Text();
    public GameController Game = new GameController { appKey = "YOUR_APPODEAL_APP_KEY", appodealDelay = 2, crushDelay = 5 };

    public Scene()
    {
        Panels = new[] { MenuPanel, LoadPanel, LevelsPanel };
        // Stands in for inspector wiring: each public field is copied into the private
        // GameController field of the same name, if there is one.
        foreach (FieldInfo field in GetType().GetFields())
        {
            FieldInfo serialized = typeof(GameController).GetField(field.Name, Private);
            if (serialized != null)
                serialized.SetValue(Game, field.GetValue(this));
        }
        AppodealInitialize ads = new AppodealInitialize();
        // Awake before Start, as Unity orders them, so the instance and Appodeal key exist when
        // the game starts.
        ads.GetType().GetField("gameController", Private).SetValue(ads, Game);
        ads.GetType().GetMethod("Awake", Private).Invoke(ads, null);
        Game.GetType().GetMethod("Start", Private).Invoke(Game, null);
    }

    public void Press(string button)
    {
        // Play calls OnPlay; an empty or unknown name finds no method, so the press only lets time
        // pass.
        MethodInfo onButton = Game.GetType().GetMethod("On" + button);
        if (onButton != null)
            onButton.Invoke(Game, null);
        // Each press is one second on the stub clock.
        MonoBehaviour.Advance(1f);
        Console.WriteLine(Status());
    }

    public string Status()
    {
        string status = "";
        foreach (GameObject panel in Panels)
            if (panel.activeSelf)
                status += panel.name;
        // Active panel names run together, as in Menu; while loading, text and background follow,
        // as in Load Loading.. Forest.
        return LoadPanel.activeSelf ? status + " " + LoadText.text + " " + BackgroundImage.sprite.name : status;
    }

    static void Main()
    {
        Application.quitting += delegate { Environment.Exit(0); };
        Scene scene = new Scene();
        Console.WriteLine(scene.Status());
        string line;
        while ((line = Console.ReadLine()) != null)
            scene.Press(line);
    }
}
