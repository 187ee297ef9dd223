/*
 * Builds each scene's objects when Engine loads it, through builders keyed by scene name. There is
 * a start menu, four story scenes that share one generic builder, and seven levels with one layout
 * that differ only in their exit script. A GameObject joins the scene as soon as it is
 * constructed, and AddComponent runs Awake at once. Start waits for the next Engine.Frame, so
 * fields wired after AddComponent are set before any Start runs. Every builder also adds a music
 * prefab and its generator.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

// Builds the objects of each scene that the scripts load, as the scene files would, since the
// engine's scene files are not part of the project.
public static class Scenes
{
    /// <summary>
    /// Index i is the exit of Levels/testSceneLv(i+1); for example, testSceneLv3 gets
    /// level3_cutscene2.
    /// </summary>
    static readonly Action<GameObject>[] exits =
    {
        o => o.AddComponent<level1_level2>(),
        o => o.AddComponent<level2_level3>(),
        o => o.AddComponent<level3_cutscene2>(),
        o => o.AddComponent<level4_level5>(),
        o => o.AddComponent<level5_level6>(),
        o => o.AddComponent<level6_level7>(),
        o => o.AddComponent<level7_cutscene3>()
    };

    public static void Register()
    {
        Engine.builders["Levels/StartMenu"] = StartMenu;
        Engine.builders["cutscenes/Cutscene1"] = Story<Cutscene1Script>;
        Engine.builders["cutscenes/Cutscene2"] = Story<Cutscene2Script>;
        Engine.builders["cutscenes/Cutscene3"] = Story<Cutscene3Script>;
        Engine.builders["cutscenes/Credits"] = Story<CreditsScript>;
        for (int i = 0; i < exits.Length; i++)
        {
            // A fresh copy on each pass: otherwise the lambdas would share the loop variable and
            // all call Level(7), past the array's end.
            int level = i;
            Engine.builders["Levels/testSceneLv" + (level + 1)] = () => Level(level);
        }
    }

    static void StartMenu()
    {
        Music();
        Button start = new GameObject("start").AddComponent<Button>();
        new GameObject("menu").AddComponent<MenuUI>().startText = start;
    }

    static void Story<T>() where T : MonoBehaviour, new()
    {
        Music();
        GameObject textBox = new GameObject("text");
        // dynamic because T is only known to be a MonoBehaviour. Each story script needs fields
        // named textBox and text of matching types, or building the scene fails with a run-time
        // binder error.
        dynamic script = new GameObject("story").AddComponent<T>();
        script.textBox = textBox;
        script.text = textBox.AddComponent<Text>();
    }

    static void Level(int level)
    {
        Music();
        GameObject monk = Place("monk", "Player", 0, 0);
        GameObject ground = Place("ground", "Untagged", 0, -0.5f);
        // Layer 9 is the bit set in player.ground's mask, 1 << 9 = 512, so a search with that mask
        // finds the ground.
        ground.layer = 9;
        // Centred at (0, -0.5), the 100 by 1 box spans x -50 to 50 and has its top at y 0, where
        // the monk starts.
        ground.GetComponent<Collider2D>().size = new Vector2(100, 1);
        GameObject statue = Place("statue", "Statue", -0.5f, 0.5f);
        statue.AddComponent<Rigidbody2D>();
        statue.AddComponent<AudioSource>();
        statueBehavior statueScript = statue.AddComponent<statueBehavior>();
        statueScript.statueDrop = new AudioClip { name = "drop" };

        monk.AddComponent<Rigidbody2D>();
        monk.AddComponent<Animator>();
        monk.AddComponent<AudioSource>();
        playerMovement player = monk.AddComponent<playerMovement>();
        player.maxSpeed = 5;
        player.jumpHeight = 300;
        player.ground = 1 << 9;
        player.groundCheck = monk.transform;
        player.playerJump = new AudioClip { name = "jump" };
        player.teleport = new AudioClip { name = "teleport" };
        player.statue = statueScript;

        GameObject camera = new GameObject("camera");
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        CameraFollow follow = camera.AddComponent<CameraFollow>();
        follow.player = monk.transform;
        follow.offset = new Vector3(0, 0, -10);

        for (int i = 1; i <= 5; i++)
        {
            // Power i sits at x = i + 1 and is tagged Power i, so Power1 is at (2, 0) and Power5
            // at (6, 0).
            Place("Power" + i, "Power" + i, i + 1, 0).AddComponent<power1>();
        }

        // Gates first, so that they know their places before the plates move them.
        gateBehavior gate = Place("gate", "Untagged", 10, 0).AddComponent<gateBehavior>();
        gateBehavior2 gate2 = Place("gate2", "Untagged", 0, 0).AddComponent<gateBehavior2>();
        gateBehavior toggleGate = Place("toggleGate", "Untagged", 14, 0).AddComponent<gateBehavior>();
        gateBehavior2 toggleGate2 = Place("toggleGate2", "Untagged", 0, 0).AddComponent<gateBehavior2>();
        GameObject door1 = Place("door1", "Untagged", 20, 0);
        door1.AddComponent<GateBehavior_horizontal>();
        GameObject door2 = Place("door2", "Untagged", 24, 0);
        door2.AddComponent<GateBehavior_horizontal>();

        GameObject plate = Place("plate", "Untagged", 8, 0);
        plate.AddComponent<AudioSource>();
        switchbehavior weighted = plate.AddComponent<switchbehavior>();
        weighted.gb = gate;
        weighted.gb2 = gate2;
        // PlateTests expect the gates to move only once the monk and the statue are both on this
        // plate.
        weighted.weightNeeded = 2;
        weighted.switched = new AudioClip { name = "click" };

        switchbehavior2 toggle = Place("toggle", "Untagged", 12, 0).AddComponent<switchbehavior2>();
        toggle.gb = toggleGate;
        toggle.gb2 = toggleGate2;

        // Both switches get the same two doors and differ only in name, tag and x.
        Switch("switch1", "switch_2_1", 18, door1, door2);
        Switch("switch2", "switch_2_2", 22, door1, door2);

        exits[level](Place("exit", "Untagged", 30, 0));
    }

    static void Switch(string name, string tag, float x, GameObject door1, GameObject door2)
    {
        GameObject switchObject = Place(name, tag, x, 0);
        switchObject.AddComponent<AudioSource>();
        SwitchBehavior_horizontal horizontal = switchObject.AddComponent<SwitchBehavior_horizontal>();
        horizontal.door1 = door1;
        horizontal.door2 = door2;
        horizontal.switched = new AudioClip { name = "click" };
    }

    /// <summary>
    /// Each placed object gets a 1 by 1 collider on layer 0, and Engine.Enter hands that collider
    /// to the other side's trigger methods.
    /// </summary>
    static GameObject Place(string name, string tag, float x, float y)
    {
        GameObject o = new GameObject(name);
        o.tag = tag;
        o.transform.position = new Vector3(x, y, 0);
        o.AddComponent<Collider2D>();
        return o;
    }

    // The music prefab, tagged GameController, and the generator that makes its one copy.
    static void Music()
    {
        GameObject music = new GameObject("music");
        music.tag = "GameController";
        music.AddComponent<BGMusic>();
        music.AddComponent<AudioSource>();
        // Once out of Engine.objects, the prefab's scripts never run and Find cannot see it; only
        // copies made by Object.Instantiate join the scene.
        Engine.Prefab(music);
        new GameObject("musicGenerator").AddComponent<musicGenerator>().music = music;
    }
}
