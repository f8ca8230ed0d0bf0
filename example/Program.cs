using System;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part for two scenes of the tour: builds them in code, wired as the Inspector
/// would, loads the first, runs frames and clicks its arrow to travel to the second.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Scenes.Fill();

        SceneManager.LoadScene(0);
        Engine.Frame(90);
        Show("Scene 0 loaded, 1.5 s in");
        Engine.Frame(150);
        Show("Scene 0, fade done");

        // The arrow lies straight ahead of the camera, at the middle of the 800 x 600 screen.
        Engine.Click(400, 300);
        Engine.Frame(240);
        Show("After clicking the arrow, scene 1, fade done");
    }

    static void Show(string step)
    {
        var player = GameObject.FindGameObjectWithTag("Player").transform.position;
        var blend = GameObject.FindGameObjectWithTag("TourDecades").GetComponent<DecadeSwitch>().ButtonBlend.GetComponent<BlendButton>();
        var mixer = GameObject.FindGameObjectWithTag("BGMUSIC").GetComponent<MusicControl>().Background.audioMixer;
        Console.WriteLine("== " + step);
        Console.WriteLine("Player at " + player + ", facing " + Camera.main.transform.localEulerAngles.y);
        var texts = GameObject.FindGameObjectWithTag("WTFAI");
        var point = GameObject.FindGameObjectWithTag(PositionTrack.instance.GoingWhere).GetComponent<PointOffOn>();
        Console.WriteLine("Place: " + texts.GetComponent<PlaceText>().textshowed.text + ", period: " + texts.GetComponent<TimeText>().textshowed.text);
        Console.WriteLine("Sky 2010 1950 1945 1940 1930 1880 1850: " + string.Join(" ",
            new[] { blend.D2010, blend.D1950, blend.D1945, blend.D1940, blend.D1930, blend.D1880, blend.D1850 }));
        Console.WriteLine("Period buttons shown: " + point.ButtonHolder.activeSelf);
        Console.WriteLine("Music heading to: " + mixer.Target.name + " over " + mixer.TransitionTime + " s");
    }
}

/// <summary>
/// The build list: scene 0 with the music, Position1 and an arrow to scene 1; scene 1 with
/// Position2 and an arrow back.
/// </summary>
public static class Scenes
{
    // A fresh engine with the two scenes in its build list.
    public static void Fill()
    {
        Engine.Reset();
        PositionTrack.instance = null;
        Engine.Scenes.Add(() => Build("Broadgate", "Position1", new Vector3(0, 0, 0), "1880",
            1, "Position2", 1940, 180, new Vector3(10, 0, 0), false, true));
        Engine.Scenes.Add(() => Build("Market Street", "Position2", new Vector3(50, 0, 0), "1940",
            0, "Position1", 1880, 90, new Vector3(50, 0, -10), true, false));
    }

    public static T Make<T>(string name, string tag = "Untagged") where T : Component, new()
    {
        var obj = new GameObject(name);
        obj.tag = tag;
        return obj.AddComponent<T>();
    }

    static void Build(string place, string point, Vector3 at, string period,
        int toScene, string toPoint, int toDecade, float toLook, Vector3 arrowAt, bool silence, bool withMusic)
    {
        Make<PositionTrack>("PositionTrack", "PositionTrack");

        if (withMusic)
        {
            var mixer = new AudioMixer();
            var music = Make<MusicControl>("BGMUSIC", "BGMUSIC");
            music.Background = new AudioMixerSnapshot(mixer, "Background");
            music.Decade1930s = new AudioMixerSnapshot(mixer, "1930s");
            music.Decade1940s = new AudioMixerSnapshot(mixer, "1940s");
            music.Decade1940s_Aft = new AudioMixerSnapshot(mixer, "1940s_Aft");
            music.Decade1950s = new AudioMixerSnapshot(mixer, "1950s");
            music.FadeDownAll = new AudioMixerSnapshot(mixer, "FadeDownAll");
            music.Fadeupintro = 3;
            music.TransToBackground = 2;
            music.TransToZero = 1;
            music.gameObject.AddComponent<DonotDestroyThis>();
        }

        Make<Collider>("Player", "Player").size = new Vector3(1, 2, 1);
        // No hierarchy here: the camera stands where the visitor arrives.
        var camera = Make<Camera>("MainCamera", "MainCamera");
        camera.transform.position = at;

        var texts = new GameObject("Texts");
        texts.tag = "WTFAI";
        texts.AddComponent<PlaceText>().textshowed = Make<Text>("PlaceLabel");
        texts.AddComponent<TimeText>().textshowed = Make<Text>("TimeLabel");

        var screenBlock = new GameObject("ScreenBlock");
        screenBlock.SetActive(false);
        var blend = Make<BlendButton>("Sky");
        blend.Point1 = new Material { name = "Point1" };
        blend.Point2 = new Material { name = "Point2" };
        blend.Point3 = new Material { name = "Point3" };
        blend.ScreenBlock = screenBlock;

        Make<DecadeSwitch>("DecadeSwitch", "TourDecades").ButtonBlend = blend.gameObject;
        Make<Relocate>("Relocate");

        var buttons = new GameObject("ButtonHolder");
        buttons.SetActive(false);
        var view = Make<PointOffOn>(point, point);
        view.transform.position = at;
        view.gameObject.AddComponent<Collider>().isTrigger = true;
        view.ButtonHolder = buttons;
        view.Skychange = blend.Point1;
        view.PlaceName = place;
        view.TimePeriod = period;
        view.ScreenBlock = screenBlock;

        var arrow = Make<DArrowScene>("Arrow");
        arrow.transform.position = arrowAt;
        arrow.gameObject.AddComponent<Collider>().size = new Vector3(2, 2, 2);
        arrow.Arrow = arrow.gameObject;
        arrow.SceneNo = toScene;
        arrow.Whereto = toPoint;
        arrow.WhichDecade = toDecade;
        arrow.LookWhere = toLook;
        arrow.BroadgateY_MarketN = silence;
    }
}
