using System;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The stand-in's state is global: one test at a time, each from a fresh engine.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test for each job, through the scripts on the stand-in as the example joins them.
/// </summary>
public class JobTests
{
    // The example's two scenes, scene 0 loaded, awake and started.
    static void Tour()
    {
        Scenes.Fill();
        SceneManager.LoadScene(0);
        Engine.Frame(2);
    }

    // One scene built by build, loaded and awake.
    static void Scene(Action build)
    {
        Engine.Reset();
        PositionTrack.instance = null;
        Engine.Scenes.Add(build);
        SceneManager.LoadScene(0);
        Engine.Frame();
    }

    static T Make<T>(string name = "Object", string tag = "Untagged") where T : Component, new()
    {
        return Scenes.Make<T>(name, tag);
    }

    // A trigger box at a point, with the script T on it.
    static T Zone<T>(float z) where T : MonoBehaviour, new()
    {
        var zone = Make<Collider>("Zone");
        zone.isTrigger = true;
        zone.transform.position = new Vector3(0, 0, z);
        return zone.gameObject.AddComponent<T>();
    }

    static void MovePlayer(float z)
    {
        GameObject.FindGameObjectWithTag("Player").transform.position = new Vector3(0, 0, z);
        Engine.Frame();
    }

    static MusicControl Music()
    {
        return GameObject.FindGameObjectWithTag("BGMUSIC").GetComponent<MusicControl>();
    }

    static string Mix()
    {
        return Music().Background.audioMixer.Target.name;
    }

    static float Period(BlendButton sky, string year)
    {
        return (float)typeof(BlendButton).GetField("D" + year).GetValue(sky);
    }

    static BlendButton Sky()
    {
        var sky = Make<BlendButton>("Sky");
        sky.Point1 = new Material();
        sky.Point2 = new Material();
        sky.Point3 = new Material();
        sky.ScreenBlock = new GameObject("ScreenBlock");
        sky.ScreenBlock.SetActive(false);
        return sky;
    }

    [Theory]
    [InlineData("2010", 1, "1850")]
    [InlineData("1950", 2, "2010")]
    [InlineData("1945", 3, "1950")]
    [InlineData("1940", 4, "1945")]
    [InlineData("1930", 5, "1940")]
    [InlineData("1880", 6, "1930")]
    [InlineData("1850", 7, "1880")]
    public void PeriodButtonCrossFadesTheSky(string year, int blend, string shown)
    {
        BlendButton sky = null;
        Scene(() => sky = Sky());
        typeof(BlendButton).GetField("D" + shown).SetValue(sky, 1f);

        typeof(BlendButton).GetMethod("FadingSky" + year).Invoke(sky, null);
        Engine.Frame(90);
        Assert.True(sky.ScreenBlock.activeSelf);
        Assert.InRange(Period(sky, year), 0.4f, 0.6f);
        Engine.Frame(100);

        Assert.False(sky.ScreenBlock.activeSelf);
        Assert.Equal(1f, Period(sky, year));
        Assert.Equal(0f, Period(sky, shown));
        foreach (var material in new[] { sky.Point1, sky.Point2, sky.Point3 })
        {
            Assert.Equal(1f, material.GetFloat("_Blend" + blend));
        }
    }

    [Fact]
    public void DecadeObjectsStartTheirFadeWhenTheyWake()
    {
        BlendButton sky = null;
        GameObject decades = null;
        Scene(() =>
        {
            sky = Sky();
            decades = new GameObject("Decades");
            decades.SetActive(false);
            decades.AddComponent<D1930>().ButtonBlend = sky.gameObject;
            decades.AddComponent<D1940>().ButtonBlend = sky.gameObject;
            decades.AddComponent<D1945>().ButtonBlend = sky.gameObject;
            decades.AddComponent<D1950>().ButtonBlend = sky.gameObject;
        });
        Engine.Frame(200);
        Assert.Equal(0f, sky.D1930);

        decades.SetActive(true);
        Engine.Frame(200);
        Assert.Equal(new[] { 1f, 1f, 1f, 1f }, new[] { sky.D1930, sky.D1940, sky.D1945, sky.D1950 });
    }

    [Fact]
    public void TwoStateSkyFadesUpBackAndRests()
    {
        TwoBlend two = null;
        Scene(() =>
        {
            two = Make<TwoBlend>("Info");
            two.SkyMaterial = new Material();
            two.ScreenBlock = new GameObject("ScreenBlock");
            two.ScreenBlock.SetActive(false);
        });
        two.FadingSky2();
        Engine.Frame();
        Assert.Equal(0f, two.Sky);
        Assert.False(two.ScreenBlock.activeSelf);

        two.FadingSky1();
        Engine.Frame(90);
        Assert.True(two.ScreenBlock.activeSelf);
        Engine.Frame(100);
        Assert.Equal(1f, two.SkyMaterial.GetFloat("_Blend"));
        Assert.False(two.ScreenBlock.activeSelf);

        two.FadingSky2();
        Engine.Frame(90);
        Assert.InRange(two.Sky, 0.4f, 0.6f);
        Engine.Frame(100);
        Assert.Equal(0f, two.SkyMaterial.GetFloat("_Blend"));

        two.Sky = 1f;
        two.RestSky();
        Engine.Frame();
        Assert.Equal(0f, two.SkyMaterial.GetFloat("_Blend"));
    }

    [Fact]
    public void ArrowClickTravelsAndSetsTheMix()
    {
        Tour();
        var wall = Make<Collider>("Wall");
        wall.transform.position = new Vector3(5, 0, 0);

        // Below the arrow nothing is hit; straight ahead the wall is hit first.
        Engine.Click(400, 0);
        Engine.Click(400, 300);
        Engine.Frame();
        Assert.Equal("Position1", PositionTrack.instance.GoingWhere);
        Assert.NotNull(GameObject.FindGameObjectWithTag("Position1"));

        wall.gameObject.SetActive(false);
        Engine.Click(400, 300);
        Engine.Frame();
        Assert.Equal(("Position2", 1940, 180f), (PositionTrack.instance.GoingWhere, PositionTrack.instance.WhichDecade, PositionTrack.instance.LookWhere));
        Assert.NotNull(GameObject.FindGameObjectWithTag("Position2"));
        Assert.Equal(("Background", 2f), (Mix(), Music().Background.audioMixer.TransitionTime));

        // The arrow back is flagged BroadgateY_MarketN.
        Engine.Click(400, 300);
        Assert.Equal("FadeDownAll", Mix());
    }

    [Fact]
    public void TourButtonTravelsWithoutChangingTheMix()
    {
        Tour();
        var tour = Make<TourDestination>("Tour");
        tour.SceneNo = 1;
        tour.Whereto = "Position2";
        tour.WhichDecade = 1950;
        tour.LookWhere = 270;

        tour.TansLocFADE();
        Engine.Frame(2);
        Assert.Equal(50f, GameObject.FindGameObjectWithTag("Player").transform.position.x);
        Assert.Equal(270f, Camera.main.transform.localEulerAngles.y);
        Assert.Equal(1950, PositionTrack.instance.WhichDecade);
        Assert.Equal(("Background", 3f), (Mix(), Music().Background.audioMixer.TransitionTime));
    }

    [Fact]
    public void TourStartsAtPosition1FacingNinetyIn1880()
    {
        Tour();
        Engine.Frame(200);
        Assert.Equal(("Position1", 1880, 90f), (PositionTrack.instance.GoingWhere, PositionTrack.instance.WhichDecade, PositionTrack.instance.LookWhere));
        Assert.Equal(90f, Camera.main.transform.localEulerAngles.y);
        var sky = GameObject.FindGameObjectWithTag("TourDecades").GetComponent<DecadeSwitch>().ButtonBlend.GetComponent<BlendButton>();
        Assert.Equal(1f, sky.D1880);
    }

    [Theory]
    [InlineData(1850)]
    [InlineData(1880)]
    [InlineData(1930)]
    [InlineData(1940)]
    [InlineData(1945)]
    [InlineData(1950)]
    [InlineData(2010)]
    public void ArrivalPlacesTheVisitorInTheirPeriod(int decade)
    {
        Tour();
        var track = PositionTrack.instance;
        track.GoingWhere = "Position2";
        track.WhichDecade = decade;
        track.LookWhere = 45;
        SceneManager.LoadScene(1);
        Engine.Frame(200);

        Assert.Same(track, PositionTrack.instance);
        Assert.Equal(decade, track.WhichDecade);
        Assert.Equal(50f, GameObject.FindGameObjectWithTag("Player").transform.position.x);
        Assert.Equal(45f, Camera.main.transform.localEulerAngles.y);
        var sky = GameObject.FindGameObjectWithTag("TourDecades").GetComponent<DecadeSwitch>().ButtonBlend.GetComponent<BlendButton>();
        Assert.Equal(1f, Period(sky, decade.ToString()));

        var spawn = new GameObject("Spawn");
        spawn.SetActive(false);
        spawn.AddComponent<Wakeup>().Player = new GameObject("GMplayer");
        spawn.SetActive(true);
        Assert.Equal(50f, spawn.GetComponent<Wakeup>().Player.transform.position.x);
    }

    [Fact]
    public void ViewpointShowsPlaceAndButtonsUntilLeft()
    {
        Tour();
        var texts = GameObject.FindGameObjectWithTag("WTFAI");
        var point = GameObject.FindGameObjectWithTag("Position1").GetComponent<PointOffOn>();
        Assert.Equal(("Broadgate", "1880"), (texts.GetComponent<PlaceText>().textshowed.text, texts.GetComponent<TimeText>().textshowed.text));
        Assert.Same(point.Skychange, RenderSettings.skybox);
        Engine.Frame();
        Assert.False(point.ButtonHolder.activeSelf);

        Engine.Frame(200);
        Assert.True(point.ButtonHolder.activeSelf);

        MovePlayer(20);
        Assert.False(point.ButtonHolder.activeSelf);
    }

    [Fact]
    public void Special1940ViewpointTakesOverUntilLeft()
    {
        Tour();
        var special = Zone<SpecialOnOff>(30);
        special.ButtonHolder = new GameObject("ButtonHolder");
        special.ButtonHolder.SetActive(false);
        special.Skychange = new Material();
        special.PlaceName = "Shelter";
        special.TimePeriod = "1940";
        special.InfoOn = new GameObject("InfoOn");
        special.InfoOn.SetActive(false);
        special.TimeControls = new GameObject("TimeControls");
        special.MainControls = Make<CanvasGroup>("MainControls").gameObject;
        special.Arrows = new GameObject("Arrows");
        var info = Make<Special_Info_Sequence>("InfoSequence");
        info.InfoPanels = new[] { new GameObject("Info1"), new GameObject("Info2"), new GameObject("Info3") };
        info.InfoPanels[0].SetActive(false);
        var two = info.gameObject.AddComponent<TwoBlend>();
        two.SkyMaterial = new Material();
        two.Sky = 1f;
        special.InfoSequence = info.gameObject;

        MovePlayer(30);
        var texts = GameObject.FindGameObjectWithTag("WTFAI");
        Assert.Equal(("Shelter", "1940"), (texts.GetComponent<PlaceText>().textshowed.text, texts.GetComponent<TimeText>().textshowed.text));
        Assert.False(special.Arrows.activeSelf);
        Assert.True(special.InfoOn.activeSelf);
        Assert.Equal(new[] { true, false, false }, Array.ConvertAll(info.InfoPanels, p => p.activeSelf));
        Assert.Equal(0f, two.Sky);
        Assert.True(special.ButtonHolder.activeSelf);
        Assert.Same(special.Skychange, RenderSettings.skybox);
        Assert.Equal("1940s", Mix());
        Assert.False(special.TimeControls.activeSelf);
        Assert.False(special.MainControls.GetComponent<CanvasGroup>().interactable);

        MovePlayer(60);
        Assert.False(special.ButtonHolder.activeSelf);
        Assert.Equal("1930s", Mix());
        Assert.True(special.TimeControls.activeSelf);
        Assert.True(special.MainControls.GetComponent<CanvasGroup>().interactable);
    }

    [Fact]
    public void MusicMixFollowsThePlace()
    {
        Tour();
        Assert.Equal(("Background", 3f), (Mix(), Music().Background.audioMixer.TransitionTime));
        var music = Music();
        var calls = new (Action call, string mix)[]
        {
            (music.Music1930, "1930s"), (music.Music1940, "1940s"), (music.Music1940_Aft, "1940s_Aft"),
            (music.Music1950s, "1950s"), (music.MusicNull, "FadeDownAll"), (music.MusicBackground, "Background"),
        };
        foreach (var (call, mix) in calls)
        {
            call();
            Assert.Equal(mix, Mix());
        }

        Zone<MusicTrig1930>(10);
        Zone<MusicTrig1940>(20);
        Zone<MusicTrig1940_Aft>(30);
        Zone<MusicTrig1950>(40);
        Zone<MusicTrigBackground>(50);
        Zone<MusicSwticher>(60).Music1930 = true;
        Zone<MusicSwticher>(70).MusicNull = true;
        Zone<MusicSwticher>(80).Background = true;
        var mixes = new[] { "1930s", "1940s", "1940s_Aft", "1950s", "Background", "1930s", "FadeDownAll", "Background" };
        for (int i = 0; i < mixes.Length; i++)
        {
            MovePlayer(10 * (i + 1));
            Assert.Equal(mixes[i], Mix());
        }
    }

    [Fact]
    public void MusicSourcesFadeUpAndDown()
    {
        AudioSource source = null;
        VolumeMusic volume = null;
        ChangeMusicVolumes change = null;
        MusicAwake waking = null;
        Scene(() =>
        {
            source = Make<AudioSource>("Music");
            volume = source.gameObject.AddComponent<VolumeMusic>();
            volume.MusicSource = source;
            change = source.gameObject.AddComponent<ChangeMusicVolumes>();
            change.MusicSource = source;
            waking = Make<MusicAwake>("Intro");
            waking.MusicSource = waking.gameObject.AddComponent<AudioSource>();
            waking.MusicSource.volume = 0f;
            waking.gameObject.SetActive(false);
        });
        foreach (var (up, down) in new (Action, Action)[] { (volume.Playsound, volume.Stopsound), (change.Playsound, change.Stopsound) })
        {
            down();
            Engine.Frame();
            Assert.InRange(source.volume, 0.2f, 0.99f);
            Engine.Frame(60);
            Assert.Equal(0.01f, source.volume);
            up();
            Engine.Frame(60);
            Assert.Equal(0.6f, source.volume);
        }

        waking.gameObject.SetActive(true);
        Engine.Frame(60);
        Assert.Equal(0.6f, waking.MusicSource.volume);
    }

    [Fact]
    public void BackgroundMusicSwitchesOffAndOn()
    {
        Tour();
        // Switching on music that is already on changes nothing.
        Make<FindBackground>("On").Playsound2();
        Assert.NotNull(GameObject.FindGameObjectWithTag("BGMUSIC"));
        var find = Make<FindBackground>("Find");
        find.Playsound();
        Assert.Null(GameObject.FindGameObjectWithTag("BGMUSIC"));
        find.Playsound2();
        Assert.NotNull(GameObject.FindGameObjectWithTag("BGMUSIC"));
    }

    [Fact]
    public void WarPauseTogglesTimeAndPicksTheMix()
    {
        Tour();
        var mixer = Music().Background.audioMixer;
        var war = Zone<VolumeControl>(10);
        war.PreWar = new AudioMixerSnapshot(mixer, "PreWar");
        war.PostWar = new AudioMixerSnapshot(mixer, "PostWar");

        war.AfterWar();
        Assert.Equal(0f, Time.timeScale);
        MovePlayer(10);
        Assert.Equal("PreWar", Mix());
        MovePlayer(0);
        war.AfterWar();
        MovePlayer(10);
        Assert.Equal("PostWar", Mix());

        var off = new GameObject("TurnOffMusic");
        off.SetActive(false);
        off.AddComponent<TurnOffMusic>().TurnOff = new AudioMixerSnapshot(mixer, "TurnOff");
        off.GetComponent<TurnOffMusic>().AfterWar();
        Assert.Equal(0f, Time.timeScale);
        off.SetActive(true);
        Assert.Equal("TurnOff", Mix());
        off.GetComponent<TurnOffMusic>().AfterWar();
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void SoundEffectsPlayAndEnd()
    {
        Tour();
        var mixer = Music().Background.audioMixer;
        var siren = new GameObject("Siren");
        siren.SetActive(false);
        siren.AddComponent<AudioSource>().clip = new AudioClip { length = 2f };
        var sound = siren.AddComponent<SoundPlayDestroy>();
        sound.SirensQuiet = new AudioMixerSnapshot(mixer, "SirensQuiet");
        sound.HowQuick = 1f;
        sound.Trigger = new GameObject("Trigger");
        sound.Trigger.tag = "Respawn";
        siren.SetActive(true);
        Assert.Equal("SirensQuiet", Mix());
        Engine.Frame(110);
        Assert.NotNull(GameObject.FindGameObjectWithTag("Respawn"));
        Engine.Frame(20);
        Assert.Null(GameObject.FindGameObjectWithTag("Respawn"));

        Zone<WakeMusic2>(10).TimePeriod = 1f;
        MovePlayer(10);
        Assert.Equal("FadeDownAll", Mix());
        Engine.Frame(70);
        Assert.Equal("Background", Mix());

        var effect = Make<WakeSoundEffect>("Wake");
        effect.SoundEffect = new GameObject("Effect");
        effect.SoundEffect.SetActive(false);
        var decade = Make<DecadeWakeSoundEffect>("DecadeWake");
        decade.IfThisIsWake = new GameObject("Decade");
        decade.IfThisIsWake.SetActive(false);
        decade.WakeUpThis = new GameObject("Effect2");
        decade.WakeUpThis.SetActive(false);
        Engine.Frame();
        Assert.True(effect.SoundEffect.activeSelf);
        Assert.False(decade.WakeUpThis.activeSelf);
        decade.IfThisIsWake.SetActive(true);
        Engine.Frame();
        Assert.True(decade.WakeUpThis.activeSelf);
    }

    [Fact]
    public void ProgressBarFillsThenPlaysItsAnimation()
    {
        ProgressBar bar = null;
        PBFilled filled = null;
        Scene(() =>
        {
            bar = Make<ProgressBar>("Bar");
            bar.loadingBar = Make<Image>("Fill").transform;
            bar.textPercent = Make<Text>("Percent").transform;
            bar.speed = 20;
            filled = bar.gameObject.AddComponent<PBFilled>();
            filled.proggresBar = bar;
            filled.barAnimatior = Make<Animator>("Animator");
            filled.animText = "Filled";
        });
        Engine.Frame(60);
        Assert.Equal("0%", bar.textPercent.GetComponent<Text>().text);

        bar.isOn = true;
        Engine.Frame(135);
        Assert.InRange(bar.currentPercent, 44f, 46f);
        Assert.Equal(bar.currentPercent / 100, bar.loadingBar.GetComponent<Image>().fillAmount);
        Assert.Null(filled.barAnimatior.State);
        Engine.Frame(600);
        Assert.Equal("100%", bar.textPercent.GetComponent<Text>().text);
        Assert.Equal(1f, bar.loadingBar.GetComponent<Image>().fillAmount);
        Assert.Equal("Filled", filled.barAnimatior.State);
    }

    [Fact]
    public void LinksOpenTheirAddress()
    {
        Tour();
        Make<URLs>("Links").Website("https://example.org/history");
        Assert.Equal("https://example.org/history", Application.LastURL);
        var launch = Make<LaunchURL>("Launch");
        launch.URL = "https://example.org/tour";
        launch.urlLinkOrWeb();
        Assert.Equal("https://example.org/tour", Application.LastURL);
    }

    [Fact]
    public void ObjectsShowHideAndMove()
    {
        Tour();
        var simple = Make<SIMPLEONOFF>("Simple");
        simple.TurnON();
        simple.ThisObject = new GameObject("Thing");
        simple.TurnOff();
        Assert.False(simple.ThisObject.activeSelf);
        simple.Q1940OnOff();
        Assert.False(simple.ThisObject.activeSelf);
        PlayerPrefs.SetInt("1940", 1);
        simple.Q1940OnOff();
        Assert.True(simple.ThisObject.activeSelf);
        simple.TurnOff();
        simple.TurnON();
        Assert.True(simple.ThisObject.activeSelf);

        var market = Zone<MarketPointOff>(10);
        market.A_inact = new GameObject("A");
        market.B_inact = new GameObject("B");
        market.C_inact = new GameObject("C");
        MovePlayer(10);
        Assert.False(market.A_inact.activeSelf || market.B_inact.activeSelf || market.C_inact.activeSelf);

        var teleport = Make<Teleport>("Teleport");
        teleport.Whereto = new GameObject("There");
        teleport.Whereto.transform.position = new Vector3(7, 0, 3);
        teleport.Moveposition();
        Assert.Equal(7f, GameObject.FindGameObjectWithTag("Player").transform.position.x);
    }

    [Fact]
    public void SwipeSettingIsShown()
    {
        TogText tog = null;
        UpdateToggle toggle = null;
        Scene(() =>
        {
            tog = Make<TogText>("Tog");
            tog.WithSiwpe = new GameObject("With");
            tog.AgainstSwipe = new GameObject("Against");
            toggle = Make<UpdateToggle>("Toggle");
            toggle.WithOrAgainst = Make<Slider>("Slider");
        });
        Engine.Frame();
        Assert.Equal((false, true, 1f), (tog.WithSiwpe.activeSelf, tog.AgainstSwipe.activeSelf, toggle.WithOrAgainst.value));
        PlayerPrefs.SetInt("Finger", 1);
        Engine.Frame();
        Assert.Equal((true, false, 0f), (tog.WithSiwpe.activeSelf, tog.AgainstSwipe.activeSelf, toggle.WithOrAgainst.value));
    }

    [Fact]
    public void ScreenFadePlays()
    {
        Tour();
        var fade = Make<FADING>("Fade");
        fade.Fadethis = Make<Animator>("Animator");
        fade.PLAYFADE();
        Assert.True(fade.Fadethis.GetBool("FadeOUT"));
    }

    [Fact]
    public void BackgroundMusicIsKeptAcrossScenes()
    {
        Tour();
        var music = GameObject.FindGameObjectWithTag("BGMUSIC");
        var player = GameObject.FindGameObjectWithTag("Player");
        PositionTrack.instance.GoingWhere = "Position2";
        SceneManager.LoadScene(1);
        Engine.Frame();
        Assert.Same(music, GameObject.FindGameObjectWithTag("BGMUSIC"));
        Assert.NotSame(player, GameObject.FindGameObjectWithTag("Player"));
    }
}
