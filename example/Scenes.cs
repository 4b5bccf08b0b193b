// The scenes that the scripts load, built as ../shared/scenes.md lists them, in place of the editor's scene files.
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static partial class Program
{
    /// <summary>
    /// Load runs each builder with printing muted, then Awake and Start of the new scripts. Options
    /// and Options 1 share one builder and differ by fromPause.
    /// </summary>
    static void AddScenes()
    {
        Engine.AddScene("Title", Title);
        Engine.AddScene("Main Menu", MainMenu);
        Engine.AddScene("Options", () => Options(false));
        Engine.AddScene("Options 1", () => Options(true));
        Engine.AddScene("Credits", Credits);
        Engine.AddScene("Game Scene 1", GameScene);
    }

    static void Title()
    {
        // The camera sits at z -10 and SavedPos at (3, 2, -10), the object CamNav is given as
        // savedPos.
        Camera camera = Place("Main Camera", 0, 0, -10).AddComponent<Camera>();
        GameObject savedPos = Place("SavedPos", 3, 2, -10);
        GameObject light = new GameObject("Light");
        LightGone lightGone = light.AddComponent<LightGone>();
        // Engine.Set fills private fields by name; a name with no matching field makes it throw,
        // and each value must be of the field's exact type, hence 2f and not 2.
        Engine.Set(lightGone, "animator", light.AddComponent<Animator>(), "light", light.AddComponent<SpriteRenderer>());
        // The BGM tag lets this object be found with FindGameObjectsWithTag, which here returns
        // active objects only.
        GameObject bgm = new GameObject("BGM") { tag = "BGM" };
        bgm.AddComponent<AudioSource>();
        bgm.AddComponent<BGMDestroy>();
        CamNav camNav = new GameObject("Title").AddComponent<CamNav>();
        Engine.Set(camNav, "mainCam", camera, "savedPos", savedPos, "panSpeed", 2f, "zoomValue", 2f, "zoomSpeed", 2f);
        camNav.pressStart = Animated("PressStart");
        // Start runs both calls in this order, the zoom first, as one click.
        clicks = new Dictionary<string, Action>
        {
            ["Start"] = () => { camNav.ZoomCam(); lightGone.LightGonez(); }
        };
    }

    static void MainMenu()
    {
        GameObject menuObject = new GameObject("Menu");
        menuObject.AddComponent<AudioSource>();
        MenuController menu = menuObject.AddComponent<MenuController>();
        menu.Curtains = Animated("Curtains");
        menu.PlayAnim = HoverButton("Play");
        menu.OptionsAnim = HoverButton("Options");
        menu.CreditsAnim = HoverButton("Credits");
        // Of the menu buttons only Credits also gets a Button component, which the menu holds as
        // CreditsButton.
        menu.CreditsButton = menu.CreditsAnim.gameObject.AddComponent<Button>();
        // Exit is not stored on the menu; it is reached only through the click table and the hover
        // commands.
        HoverButton("Exit");
        menu.FemaleAnim = Animated("Female");
        menu.LogoAnim = Animated("Logo");
        menu.ConfirmAnim = Animated("Confirm");
        menu.cfmNoAnim = Animated("No");
        menu.cfmYesAnim = Animated("Yes");
        List<GameObject> background = new List<GameObject>();
        // Background 1 to Background 3 start inactive, so a later SetActive(true) prints an
        // "active" line, which SetActive does only on a change.
        for (int i = 1; i <= 3; i++)
        {
            background.Add(new GameObject("Background " + i));
            background[i - 1].SetActive(false);
        }
        Engine.Set(menu, "background", background);
        menu.curtainOpen = Clip("curtainOpen");
        menu.curtainClose = Clip("curtainClose");
        menu.woosh1 = Clip("woosh1");

        GameObject hoverSFX = new GameObject("HoverSFX");
        hoverSFX.AddComponent<AudioSource>();
        // HoverManager and SFXManager each get an array of clips, three for hovering and two for
        // clicking, on objects that have their own AudioSource.
        Engine.Set(hoverSFX.AddComponent<HoverManager>(), "hover", new[] { Clip("hover1"), Clip("hover2"), Clip("hover3") });
        GameObject clickSFX = new GameObject("ClickSFX");
        clickSFX.AddComponent<AudioSource>();
        SFXManager sfx = clickSFX.AddComponent<SFXManager>();
        Engine.Set(sfx, "SFX", new[] { Clip("click1"), Clip("click2") });

        Animator mousy = Animated("Mousy");
        // MousyInter gets this same Animator and the matching state name Idle.
        mousy.clip = "Idle";
        Engine.Set(mousy.gameObject.AddComponent<MousyInter>(), "animatorToPause", mousy, "animStateName", "Idle");

        // The four main buttons call the menu and then play a click sound; Yes, No and CfmExit
        // call the menu alone, with no sound.
        clicks = new Dictionary<string, Action>
        {
            ["Play"] = () => { menu.Play(); sfx.PlaySFX(); },
            ["Options"] = () => { menu.Options(); sfx.PlaySFX(); },
            ["Credits"] = () => { menu.Credits(); sfx.PlaySFX(); },
            ["Exit"] = () => { menu.Exit(); sfx.PlaySFX(); },
            ["Yes"] = menu.CfmYes,
            ["No"] = menu.CfmNo,
            ["CfmExit"] = menu.CfmExit
        };
    }

    // Options from the main menu, or Options 1 from the pause menu.
    static void Options(bool fromPause)
    {
        GameObject optionsObject = new GameObject("Options");
        optionsObject.AddComponent<AudioSource>();
        OptionsController options = optionsObject.AddComponent<OptionsController>();
        options.Curtains = Animated("Curtains");
        options.back = Animated("Back");
        options.curtainOpen = Clip("curtainOpen");
        options.curtainClose = Clip("curtainClose");
        Slider bgm = ValueSlider("BGM");
        Slider sfx = ValueSlider("SFX");
        GameObject sliders = new GameObject("Sliders");
        // Main-menu Options gets a SliderArtOffset, which the host's drag command calls; Options 1
        // gets a SliderMove instead.
        MonoBehaviour mover = fromPause ? sliders.AddComponent<SliderMove>() : sliders.AddComponent<SliderArtOffset>();
        // Both scripts get the same distance, sliders and art objects: BGMArt at y 1 and SFXArt at
        // y -1.
        Engine.Set(mover, "moveDistance", 50f, "bgmSlider", bgm, "sfxSlider", sfx,
            "bgmArt", Place("BGMArt", 0, 1, 0), "sfxArt", Place("SFXArt", 0, -1, 0));
        if (!fromPause)
        {
            Engine.Set(mover, "percentageOffset", 10f, "positionOffset", 5f);
        }
        // Back calls BacktoGame in Options 1 and Back otherwise.
        clicks = new Dictionary<string, Action>
        {
            ["Back"] = fromPause ? options.BacktoGame : options.Back
        };
    }

    static void Credits()
    {
        CreditsController credits = new GameObject("Credits").AddComponent<CreditsController>();
        credits.Fade = Animated("Fade");
        clicks = new Dictionary<string, Action>
        {
            ["Back"] = credits.Click
        };
    }

    static void GameScene()
    {
        Camera mainCamera = Place("Main Camera", 0, 0, -10).AddComponent<Camera>();
        Camera pauseCamera = Place("Pause Camera", 0, 10, -10).AddComponent<Camera>();
        // The EventSystem's Awake sets EventSystem.current, and Load runs every Awake before any
        // Start, so scripts can use it in Start.
        new GameObject("EventSystem").AddComponent<EventSystem>();

        GameObject pauseObject = new GameObject("Pause");
        PauseController pause = pauseObject.AddComponent<PauseController>();
        pause.animator = Animated("Overlay");
        pause.Fade = Animated("Fade");
        pause.mainCamera = mainCamera;
        pause.targetCamera = pauseCamera;
        pause.wooshUp = Clip("wooshUp");
        pause.wooshDown = Clip("wooshDown");
        PauseButtons buttons = pauseObject.AddComponent<PauseButtons>();
        buttons.Resume = HoverButton("Resume");
        buttons.Menu = HoverButton("Menu");
        buttons.Options = HoverButton("Options");
        buttons.cfmMenu = Animated("CfmMenu");
        buttons.wooshIn = Clip("wooshIn");
        // The AudioSource is added after the two scripts; that is fine since GetComponent finds it
        // whatever the order and no script runs before the build ends.
        pauseObject.AddComponent<AudioSource>();

        ButtonDiff difficulty = new GameObject("Difficulty").AddComponent<ButtonDiff>();
        difficulty.Easy = new GameObject("Easy");
        difficulty.Medium = new GameObject("Medium");
        difficulty.Hard = new GameObject("Hard");
        // clickButtons lists Easy, Medium and Hard in that order, matching the indices 0, 1 and 2
        // given to SelectThisDiff below; unclickButtons holds an Off object for each in the same
        // order.
        Engine.Set(difficulty,
            "clickButtons", new List<GameObject> { difficulty.Easy, difficulty.Medium, difficulty.Hard },
            "unclickButtons", new List<GameObject> { new GameObject("EasyOff"), new GameObject("MediumOff"), new GameObject("HardOff") });
        difficulty.Meerkat = Animated("Meerkat");
        difficulty.Zebra = Animated("Zebra");
        difficulty.Lion = Animated("Lion");

        // Yes and No here belong to the pause menu: Yes calls ReturnMainMenu and No calls
        // CfmMenuNo; Resume calls ResumeOK before PauseGame.
        clicks = new Dictionary<string, Action>
        {
            ["Resume"] = () => { buttons.ResumeOK(); pause.PauseGame(); },
            ["Menu"] = buttons.CfmMenu,
            ["No"] = buttons.CfmMenuNo,
            ["Yes"] = pause.ReturnMainMenu,
            ["Options"] = pause.Options,
            ["Easy"] = () => difficulty.SelectThisDiff(0),
            ["Medium"] = () => difficulty.SelectThisDiff(1),
            ["Hard"] = () => difficulty.SelectThisDiff(2)
        };
    }

    static GameObject Place(string name, float x, float y, float z)
    {
        GameObject o = new GameObject(name);
        o.transform.position = new Vector3(x, y, z);
        return o;
    }

    static Animator Animated(string name)
    {
        return new GameObject(name).AddComponent<Animator>();
    }

    // A button whose hover animation ButtonAnimation plays; PauseAnim's bodies are empty, so it is not used.
    static Animator HoverButton(string name)
    {
        Animator animator = Animated(name);
        // The ButtonAnimation's animatorToPause is the button's own Animator, so hover and unhover
        // act on the button named.
        animator.gameObject.AddComponent<ButtonAnimation>().animatorToPause = animator;
        return animator;
    }

    static AudioClip Clip(string name)
    {
        return new AudioClip { name = name };
    }

    // NAMESlider at 50 of 100, and NAMEValue showing its value.
    static Slider ValueSlider(string name)
    {
        Slider slider = new GameObject(name + "Slider").AddComponent<Slider>();
        slider.maxValue = 100;
        slider.value = 50;
        ShowValue value = new GameObject(name + "Value").AddComponent<ShowValue>();
        value.slider = slider;
        // The text component sits on the Value object, so each change ShowValue makes prints as a
        // line starting "BGMValue text" or "SFXValue text".
        value.sliderText = value.gameObject.AddComponent<TextMeshProUGUI>();
        return slider;
    }
}
