/*
 * Builds the two scenes when Engine loads them. Register maps each name to a builder. A builder
 * makes scene objects with new GameObject, whose scripts get Awake as each one is added, and makes
 * prefabs with Engine.Prefab, which stay outside the scene. It then fills the scripts' public
 * fields with those prefabs. Intro makes the menu, shop pages and prompts; SampleScene makes the
 * character and its skins, the levels, the camera, the HUD and the spawners.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the game's two scenes as Unity would load them: the objects in order, their scripts and
/// their prefabs. Every piece is a blank placeholder: names, components and positions only.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        // These names must match what LoadScene is given; Launch loads Intro first.
        Engine.RegisterScene("Intro", Intro);
        Engine.RegisterScene("SampleScene", SampleScene);
    }

    private static void Intro()
    {
        // If an object of that name is still in the scene from an earlier load, a second one isn't
        // made.
        if (GameObject.Find("SavingObject") == null)
        {
            new GameObject("SavingObject", typeof(DataCollector));
        }
        // MenuCreator's Awake has already run here, with its fields empty. The fields set below
        // are in place by its Start, which the next frame runs.
        var creator = new GameObject("MenuCreator", typeof(MenuCreator)).GetComponent<MenuCreator>();
        creator.menu = Engine.Prefab("Menu", typeof(Canvas), typeof(menuscrippt), typeof(Menu), typeof(ShopScript));
        Engine.Child(creator.menu, "TopSpeed", typeof(Text), typeof(highestspeedscript));
        creator.Shop = ShopPage("Shop", ("TurkeySkin", typeof(TurkeySkinButton)), ("GreenSkin", typeof(GreenSkinButton)),
            ("OrangeSkin", typeof(OrangeSkinButton)), ("BlueSkin", typeof(BlueSkinButton)));
        creator.Shop2 = ShopPage("Shop2", ("TurkiesSkin", typeof(TurkiesSKinButton)), ("HeartSkin", typeof(HeartSkinButton)),
            ("PinkSkin", typeof(PinkSkinButton)), ("UnicornSkin", typeof(UnicornSkinButton)));
        creator.loading = Engine.Prefab("Loading", typeof(Canvas));
        creator.notenough = Prompt("NotEnough");
        creator.askturkey = Prompt("AskTurkey");
        creator.askgreenskin = Prompt("AskGreen");
        creator.askorangeskin = Prompt("AskOrange");
        creator.askblueskin = Prompt("AskBlue");
        creator.askturkiesskin = Prompt("AskTurkies");
        creator.askheartskin = Prompt("AskHeart");
        creator.askpinkskin = Prompt("AskPink");
        creator.askunicornskin = Prompt("AskUnicorn");
    }

    private static GameObject Prompt(string name) => Engine.Prefab(name, typeof(Canvas), typeof(ShopScript));

    /// <summary>
    /// Makes a prompt page with a Coins text and one button child per pair, in the order given. The
    /// children are prefabs too, as their page is.
    /// </summary>
    private static GameObject ShopPage(string name, params (string name, Type script)[] buttons)
    {
        var page = Prompt(name);
        Engine.Child(page, "Coins", typeof(Text), typeof(actualcoinscript));
        foreach (var button in buttons)
        {
            Engine.Child(page, button.name, typeof(Button), button.script);
        }
        return page;
    }

    private static void SampleScene()
    {
        var selector = new GameObject("SkinSelector", typeof(skinselector)).GetComponent<skinselector>();
        // A prefab, not in the scene; the selector holds it as DefaultSkin.
        var character = Character("DefaultSkin");
        var script = character.GetComponent<CharacterScript>();
        // All seven levels are separate prefabs, each placed at the same position by Level.
        script.Level1 = Level("Level1");
        script.Level2 = Level("Level2");
        script.Level3 = Level("Level3");
        script.Level4 = Level("Level4");
        script.Level5 = Level("Level5");
        script.Level6 = Level("Level6");
        script.Level7 = Level("Level7");
        script.ArrowRight = Engine.Prefab("ArrowRight", typeof(Canvas), typeof(SliderStarterRight));
        script.ArrowLeft = Engine.Prefab("ArrowLeft", typeof(Canvas), typeof(SliderStarterLeft));
        script.ArrowLeft2 = Engine.Prefab("ArrowLeft2", typeof(Canvas), typeof(SliderStarterLeft2));
        script.ArrowRight2 = Engine.Prefab("ArrowRight2", typeof(Canvas), typeof(SliderStarterRight2));
        // The field takes the Canvas component, not the object.
        script.pausescreen = Engine.Prefab("PauseScreen", typeof(Canvas), typeof(HUDButton)).GetComponent<Canvas>();
        script.Fragments = Engine.Prefab("Fragments");
        selector.DefaultSkin = character;
        // Each skin copies the fields of script, so these calls have to stay after every field of
        // script is set.
        selector.TurkeySkin = Skin("TurkeySkin", script);
        selector.GreenSkin = Skin("GreenSkin", script);
        selector.OrangeSkin = Skin("OrangeSkin", script);
        selector.BlueSkin = Skin("BlueSkin", script);
        selector.TurkiesSkin = Skin("TurkiesSkin", script);
        selector.HeartSkin = Skin("HeartSkin", script);
        selector.PinkSkin = Skin("PinkSkin", script);
        selector.UnicornSkin = Skin("UnicornSkin", script);

        var camera = new GameObject("Main Camera", typeof(CamaraScript), typeof(AudioSource)).GetComponent<CamaraScript>();
        // Each clip is an empty AudioClip with only a name.
        camera.COOL = new AudioClip { name = "COOL" };
        camera.WOW = new AudioClip { name = "WOW" };
        camera.OK = new AudioClip { name = "OK" };
        var hud = new GameObject("HUD", typeof(Canvas), typeof(HUDButton), typeof(JumpScript));
        Engine.Child(hud, "Score", typeof(Text), typeof(ScoreScript));
        Engine.Child(hud, "Speed", typeof(Text), typeof(SpeedScript));
        new GameObject("DeadScreenSpawner", typeof(fordead)).GetComponent<fordead>().deadscreen =
            Engine.Prefab("DeadScreen", typeof(Canvas), typeof(DeadScreenScript)).GetComponent<Canvas>();
        var whales = new GameObject("Whales", typeof(WhaleScript)).GetComponent<WhaleScript>();
        whales.Whale1 = Engine.Prefab("Whale1");
        whales.Whale2 = Engine.Prefab("Whale2");
        new GameObject("whalie", typeof(whaliescript));
        new GameObject("Sky", typeof(Skyrotate));
        var intro = new GameObject("LevelIntroSpawner", typeof(LevelIntroSpawner)).GetComponent<LevelIntroSpawner>();
        intro.LevelIntro = Engine.Prefab("LevelIntro");
        intro.Door1 = Engine.Prefab("Door1");
        intro.Door2 = Engine.Prefab("Door2");
        intro.Door3 = Engine.Prefab("Door3");
        intro.LastDoor = Engine.Prefab("LastDoor");
        new GameObject("Meteor1", typeof(Animator));
    }

    /// <summary>A track piece, at the base position that CharacterScript resets it to.</summary>
    private static GameObject Level(string name)
    {
        var level = Engine.Prefab(name);
        level.transform.position = new Vector3(4.596652f, -0.3166499f, 109);
        return level;
    }

    /// <summary>A character prefab: tagged Skin, with body, animator and CharacterScript.</summary>
    private static GameObject Character(string name)
    {
        var character = Engine.Prefab(name, typeof(Rigidbody), typeof(Animator), typeof(CharacterScript));
        // Clones copy the tag, so an instantiated skin is what Commands finds as the player.
        character.tag = "Skin";
        return character;
    }

    /// <summary>Another skin: the same character with the same prefabs, under its own name.</summary>
    private static GameObject Skin(string name, CharacterScript original)
    {
        var skin = Character(name);
        var script = skin.GetComponent<CharacterScript>();
        // Copies public fields only, by reference: every skin shares the same level, arrow and
        // screen prefabs, and private fields keep their defaults.
        foreach (var field in typeof(CharacterScript).GetFields())
        {
            field.SetValue(script, field.GetValue(original));
        }
        return skin;
    }
}
