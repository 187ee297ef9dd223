/*
 * Runs the game from standard input, one command per line. Apply turns each command into input
 * state (keys, axes, mouse), a press of the menu's start button or a trigger pair, and one
 * Engine.Frame then consumes it, with a second frame after a scene change. Show then prints the
 * scene name, any story text, the monk, the statue, the fixtures, the remaining pickups and the
 * sounds played since the command began. A command that Apply rejects prints its error and runs no
 * frame.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

// Plays the engine's part: starts at the menu, turns each typed line into one frame's input and
// prints what a player would see.
public static class Program
{
    /// <summary>
    /// Objects that Scenes.Level places in every level; Show prints them only while a monk exists,
    /// and only level scenes build one.
    /// </summary>
    static readonly string[] fixtures = { "gate", "gate2", "toggleGate", "toggleGate2", "door1", "door2", "camera" };

    public static void Main()
    {
        // Builders must be registered first, because Engine.Begin loads scenes through
        // Engine.builders and builds nothing for an unknown name.
        Scenes.Register();
        Engine.Begin("Levels/StartMenu");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // Sounds go into one shared static list, so clearing it here limits the printout to
            // this command's frames.
            AudioSource.played.Clear();
            // An empty or all-space line gives no words, which Apply accepts, so it just advances
            // one frame with no input.
            string error = Apply(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
            if (error != null)
            {
                Console.WriteLine(error);
                continue;
            }
            // Captured before the frame, because SceneManager.LoadScene only sets a pending name
            // and Engine.Frame loads it at its end.
            string scene = Engine.scene;
            Engine.Frame();
            if (Engine.scene != scene)
            {
                // A new scene shows once its scripts have run.
                Engine.Frame();
            }
            Show();
        }
    }

    /// <summary>
    /// Returns null on success and error text otherwise. Engine.Frame clears keys and axes, so each
    /// one lasts a single frame, while the mouse position stays until it is changed.
    /// </summary>
    static string Apply(string[] words)
    {
        if (words.Length == 0)
        {
            return null;
        }
        switch (words[0])
        {
            case "click":
                // Only the start menu builds an object named menu; the bool test also fails for a
                // destroyed object.
                GameObject menu = GameObject.Find("menu");
                if (!menu)
                {
                    return "no start button here";
                }
                menu.GetComponent<MenuUI>().startPress();
                return null;
            case "a":
            case "1":
            case "2":
            case "3":
            case "4":
            case "5":
                Input.keys.Add(words[0]);
                return null;
            case "space":
                Input.keys.Add("space");
                Input.axes["Jump"] = 1;
                return null;
            case "left":
            case "right":
                Input.axes["Horizontal"] = words[0] == "left" ? -1 : 1;
                return null;
            case "mouse":
                if (words.Length == 3 && float.TryParse(words[1], out float x) && float.TryParse(words[2], out float y))
                {
                    Input.mousePosition = new Vector3(x, y, 0);
                    return null;
                }
                return "usage: mouse X Y";
            case "enter":
            case "exit":
                if (words.Length != 3)
                {
                    return "usage: " + words[0] + " A B";
                }
                GameObject a = GameObject.Find(words[1]);
                GameObject b = GameObject.Find(words[2]);
                if (!a || !b)
                {
                    // Names the first missing object: "enter monk nobody" gives "no object named
                    // nobody".
                    return "no object named " + (a ? words[2] : words[1]);
                }
                // Each side gets the message with the other's collider, so the scripts on both
                // objects react.
                if (words[0] == "enter")
                {
                    Engine.Enter(a, b);
                }
                else
                {
                    Engine.Exit(a, b);
                }
                return null;
        }
        return "unknown command: " + words[0];
    }

    static void Show()
    {
        Console.WriteLine("scene " + Engine.scene);
        GameObject textBox = GameObject.Find("text");
        if (textBox)
        {
            Console.WriteLine(textBox.GetComponent<Text>().text);
        }
        GameObject monk = GameObject.Find("monk");
        if (monk)
        {
            Console.WriteLine("monk at {0} velocity {1} facing {2}", monk.transform.position,
                monk.GetComponent<Rigidbody2D>().velocity, monk.transform.localScale.x > 0 ? "right" : "left");
            GameObject statue = GameObject.Find("statue");
            Rigidbody2D body = statue.GetComponent<Rigidbody2D>();
            Console.WriteLine("statue at {0} {1} layer {2} gravity {3} velocity {4}", statue.transform.position,
                statue.GetComponent<statueBehavior>().dropped ? "dropped" : "carried", statue.layer, body.gravityScale, body.velocity);
            foreach (string name in fixtures)
            {
                Console.WriteLine(name + " at " + GameObject.Find(name).transform.position);
            }
            List<string> pickups = new List<string>();
            // Lists those of Power1 to Power5 still in the scene; Find no longer sees a collected
            // one.
            for (int i = 1; i <= 5; i++)
            {
                if (GameObject.Find("Power" + i))
                {
                    pickups.Add("Power" + i);
                }
            }
            Console.WriteLine("pickups: " + string.Join(" ", pickups));
        }
        if (AudioSource.played.Count > 0)
        {
            // Clip names in play order, across both frames when the scene changed.
            Console.WriteLine("sounds: " + string.Join(" ", AudioSource.played.ConvertAll(clip => clip.name)));
        }
    }
}
