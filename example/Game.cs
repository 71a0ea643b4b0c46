// The host's part that Unity's scenes and player do: builds each scene's objects in code, wired
// as the scene would wire them, plays one frame per input line and prints what a player would see.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Static host: the static constructor registers one builder per entry of Names. Boot loads one
/// scene by name, and Play turns each input line into frames. Watch compares snapshots and prints
/// the differences.
/// </summary>
public static class Game
{
    /// <summary>
    /// The order must match the order of the Adds in the static constructor, because Boot passes
    /// the index found here to Engine.Boot as the build index. For example, "gun-android" is index
    /// 2, so it builds Gun(true). Watch also prints Names[Application.loadedLevel].
    /// </summary>
    public static readonly string[] Names = { "sword", "gun", "gun-android", "axes" };
    /// <summary>
    /// Reset to 0 by Boot and raised once per frame that Play runs; every line Watch prints starts
    /// with it.
    /// </summary>
    public static int FrameCount;
    /// <summary>
    /// Holds the objects Make creates while a scene builder runs. Scene replaces it before each
    /// build, so Make is only meaningful inside a builder.
    /// </summary>
    static List<GameObject> Built;
    /// <summary>
    /// The Engine.Objects list seen by the last Watch. Engine's Load assigns a new list, so a
    /// different reference here means a scene was loaded; it is null before the first Boot.
    /// </summary>
    static List<GameObject> Shown;
    /// <summary>
    /// The last snapshot, keyed by object and property name; the empty property name only records
    /// that the object exists.
    /// </summary>
    static Dictionary<(GameObject, string), string> Seen;

    /// <summary>
    /// Build indexes follow the order of these Adds.
    /// </summary>
    static Game()
    {
        Engine.Scenes.Add(Scene(Sword));
        Engine.Scenes.Add(Scene(() => Gun(false)));
        Engine.Scenes.Add(Scene(() => Gun(true)));
        Engine.Scenes.Add(Scene(Axes));
    }

    /// <summary>
    /// Returns 1 and lists the scene names unless there is exactly one argument naming a known
    /// scene. Otherwise it plays standard input line by line until end of input or until a script
    /// calls Application.Quit.
    /// </summary>
    static int Main(string[] args)
    {
        if (args.Length != 1 || !Boot(args[0]))
        {
            Console.Error.WriteLine("scenes: " + string.Join(", ", Names));
            return 1;
        }
        string Line;
        while (!Engine.Quitting && (Line = Console.ReadLine()) != null)
        {
            Play(Line);
        }
        return 0;
    }

    public static bool Boot(string scene)
    {
        // An unknown name returns false before any engine state is touched.
        int Index = Array.IndexOf(Names, scene);
        if (Index < 0)
        {
            return false;
        }
        FrameCount = 0;
        // Set before Engine.Boot, because loading sends Awake at once and scripts may read the
        // device type there.
        SystemInfo.deviceType = scene == "gun-android" ? DeviceType.Handheld : DeviceType.Desktop;
        Engine.Boot(Index);
        // Takes the first snapshot, so the first frame prints only changes.
        Watch();
        return true;
    }

    /// <summary>
    /// One input line: Name=value axes, bare key or button names, touch=Tag/OtherTag, click=Method,
    /// and xN at the end to play it N times.
    /// </summary>
    public static void Play(string line)
    {
        // A line starting with # is a comment and plays no frame.
        if (line.StartsWith("#"))
        {
            return;
        }
        List<string> Words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries).ToList();
        int Times = 1;
        // A trailing word such as "x3" sets Times to 3 and is dropped from the inputs. A bare "x"
        // is shorter than two characters and stays a held name.
        if (Words.Count > 0 && Words[^1].Length > 1 && Words[^1][0] == 'x' && int.TryParse(Words[^1].Substring(1), out Times))
        {
            Words.RemoveAt(Words.Count - 1);
        }
        // Every repeat of the line gets the same inputs. Because Input compares with the previous
        // frame, a held button is "down" only in the first repeat.
        Dictionary<string, float> Axes = new Dictionary<string, float>();
        List<string> Held = new List<string>();
        List<string[]> Touches = new List<string[]>();
        List<string> Clicks = new List<string>();
        foreach (string Word in Words)
        {
            string[] Pair = Word.Split('=');
            // A word without '=' is a held key or button name. Any text after a second '=' is
            // ignored.
            if (Pair.Length == 1)
            {
                Held.Add(Word);
            }
            else if (Pair[0] == "touch")
            {
                // For example, touch=Player/Enemy sends OnTriggerEnter to the first active object
                // tagged Player, with a new collider tagged Enemy.
                Touches.Add(Pair[1].Split('/'));
            }
            else if (Pair[0] == "click")
            {
                Clicks.Add(Pair[1]);
            }
            else
            {
                // float.Parse throws on a value that is not a number, and the whole line fails
                // before any frame is played.
                Axes[Pair[0]] = float.Parse(Pair[1]);
            }
        }
        // Stops repeating as soon as a script has quit.
        for (int i = 0; i < Times && !Engine.Quitting; i++)
        {
            FrameCount++;
            // Clicks run before Engine.Frame, so they see the previous frame's input and their
            // changes are in place for this frame's Start and Update.
            foreach (string Method in Clicks)
            {
                Click(Method);
            }
            Engine.Frame(Axes, Held, Touches);
            Watch();
        }
    }

    /// <summary>A UI button's click: the public method of the scene's behaviour that has it.</summary>
    static void Click(string method)
    {
        // Searches the behaviours of every scene object, inactive ones too, in scene order. Only
        // the first public method with the name is invoked, and it gets no arguments. A name that
        // nothing has does nothing.
        foreach (MonoBehaviour Script in Engine.Objects.SelectMany(Each => Each.GetComponents<MonoBehaviour>()))
        {
            MethodInfo Found = Script.GetType().GetMethod(method);
            if (Found != null)
            {
                Found.Invoke(Script, null);
                return;
            }
        }
    }

    /// <summary>Prints each change since the last frame; a scene that was loaded anew is only named.</summary>
    static void Watch()
    {
        Dictionary<(GameObject, string), string> Now = new Dictionary<(GameObject, string), string>();
        foreach (GameObject Each in Engine.Objects)
        {
            // The empty property name marks existence; comparing it between snapshots detects
            // creation and destruction.
            Now[(Each, "")] = "created";
            Now[(Each, "is")] = Each.activeSelf ? "shown" : "hidden";
            // Positions are rounded to one decimal and angles to whole degrees, so tiny float
            // drift prints nothing.
            Now[(Each, "position")] = Round(Each.transform.position, 1);
            Now[(Each, "rotation")] = Round(Each.transform.localEulerAngles, 0);
            foreach (Component Part in Each.GetComponents<Component>())
            {
                if (Part is Text)
                {
                    // Quoted so that an empty text still shows.
                    Now[(Each, "text")] = "\"" + ((Text)Part).text + "\"";
                }
                if (Part is Scrollbar)
                {
                    Now[(Each, "size")] = Math.Round(((Scrollbar)Part).size, 2).ToString();
                }
                if (Part is Animator)
                {
                    Now[(Each, "state")] = ((Animator)Part).currentState;
                    Now[(Each, "speed")] = ((Animator)Part).speed.ToString();
                }
                if (Part is AudioSource)
                {
                    Now[(Each, "played")] = ((AudioSource)Part).playCount + " times";
                }
            }
        }
        // After a scene load only its name is printed, and the new snapshot replaces the old one
        // without a diff. The very first Watch has Shown null and prints nothing.
        if (Shown != Engine.Objects && Shown != null)
        {
            Console.WriteLine(FrameCount + ": scene " + Names[Application.loadedLevel] + " loaded");
        }
        else if (Shown != null)
        {
            foreach (KeyValuePair<(GameObject, string), string> Entry in Now)
            {
                string Before;
                bool New = !Seen.TryGetValue(Entry.Key, out Before);
                // A new object prints once with its position; its other new keys print nothing. A
                // key that appears on an existing object also prints nothing.
                if (New && Entry.Key.Item2 == "")
                {
                    Console.WriteLine(FrameCount + ": " + Entry.Key.Item1.name + " created at " + Now[(Entry.Key.Item1, "position")]);
                }
                else if (!New && Before != Entry.Value)
                {
                    // For example: "12: Player position (0, 0, 1.2)".
                    Console.WriteLine(FrameCount + ": " + Entry.Key.Item1.name + " " + Entry.Key.Item2 + " " + Entry.Value);
                }
            }
            // An object whose existence key is gone was removed from the scene.
            foreach ((GameObject, string) Key in Seen.Keys.Where(Key => Key.Item2 == "" && !Now.ContainsKey(Key)))
            {
                Console.WriteLine(FrameCount + ": " + Key.Item1.name + " destroyed");
            }
        }
        Shown = Engine.Objects;
        Seen = Now;
    }

    static string Round(Vector3 v, int digits)
    {
        // Adding 0 turns a rounded -0 into 0. For example, (0.04, -0.04, 2.36) with one digit
        // prints "(0, 0, 2.4)".
        return "(" + string.Join(", ", new[] { v.x, v.y, v.z }.Select(Each => (Math.Round(Each, digits) + 0).ToString())) + ")";
    }

    /// <summary>
    /// Engine calls the returned function on every load, so a reload builds fresh objects and
    /// returns only those.
    /// </summary>
    static Func<GameObject[]> Scene(Action build)
    {
        return () =>
        {
            Built = new List<GameObject>();
            build();
            return Built.ToArray();
        };
    }

    /// <summary>
    /// Only objects made here enter the scene. Objects created with new GameObject stay outside it
    /// and act as templates for Instantiate.
    /// </summary>
    static GameObject Make(string name, float x = 0, float y = 0, float z = 0, string tag = "Untagged")
    {
        GameObject Made = new GameObject(name) { tag = tag };
        Made.transform.position = new Vector3(x, y, z);
        Built.Add(Made);
        return Made;
    }

    static T Part<T>(string name) where T : Component, new()
    {
        return Make(name).AddComponent<T>();
    }

    /// <summary>Every public Text field gets a label object of the field's name.</summary>
    static void Wire(MonoBehaviour script)
    {
        // Each public field of type Text gets a new object named after the field. For example,
        // Text_Roll_Value becomes the object "Text_Roll_Value", which tests read by name.
        foreach (FieldInfo Field in script.GetType().GetFields().Where(Field => Field.FieldType == typeof(Text)))
        {
            Field.SetValue(script, Part<Text>(Field.Name));
        }
    }

    static void Sword()
    {
        Director_FlyingSword Director = Make("Director").AddComponent<Director_FlyingSword>();
        Wire(Director);
        Director.Text_Lose = Make("Text_Lose");
        Director.Text_Win = Make("Text_Win");
        Director.WinSound = Part<AudioSource>("WinSound");
        Director.EnemyKilledToWin = 2;

        // The Player tag lets touch=Player/... find this object.
        GameObject Player = Make("Player", tag: "Player");
        Player.AddComponent<Rigidbody>();
        Player.AddComponent<PlayerMovement>();
        KJ_Character_Animator Character = Player.AddComponent<KJ_Character_Animator>();
        Character.CharacterAnimator = Player.AddComponent<Animator>();
        Character.OuchSound = new[] { Part<AudioSource>("OuchSound_1"), Part<AudioSource>("OuchSound_2") };
        Character.MagicAttackSound = Part<AudioSource>("MagicAttackSound");
        Character.Player_Health = 3;
        Character.ScrollBar_Health = Part<Scrollbar>("HealthBar");
        Character.ScrollBar_Health.gameObject.AddComponent<Canvas_Toward_Camera>();
        // MagicBullet is a template outside the scene, like HitVFX and the Enemy below.
        Character.MagicBullet = new GameObject("MagicBullet") { tag = "PlayerAttackObject" };
        Character.MagicBulletSpwanPoint = Make("MagicBulletSpwanPoint", 0, 1, 1);
        Make("Main Camera", 0, 3, -6, "MainCamera").transform.eulerAngles = new Vector3(15, 0, 0);

        // Instantiate clones this template into the scene. It points the clone's fields, such as
        // CharacterAnimator, at the clone's own components.
        GameObject Enemy = new GameObject("Enemy") { tag = "Enemy" };
        EnemyControl Control = Enemy.AddComponent<EnemyControl>();
        Control.CharacterAnimator = Enemy.AddComponent<Animator>();
        Control.ScrollBar_Health = Enemy.AddComponent<Scrollbar>();
        Control.HitVFX = new GameObject("HitVFX");
        Control.SmallHitVFX = new GameObject("SmallHitVFX");
        Control.AttackAnimationName = "Attack";
        Control.Health = 2;
        Enemy.AddComponent<Rigidbody>();
        Enemy.AddComponent<Calculate_Object_Speed>();
        Enemy.AddComponent<GetObjectVelocity>();
        EnemySpwanPoint Spawner = Make("EnemySpwanPoint", 0, 0, 6).AddComponent<EnemySpwanPoint>();
        Spawner.SpwanTime = 1;
        Spawner.Enemy = new[] { Enemy };
    }

    static void Gun(bool handheld)
    {
        Make("KJ_Stick").AddComponent<KJ_Stick_Raw_Data>().Debug_Log_Enabled = false;
        GameObject Director = Make("Director");
        // The handheld scene gets the Android director; Boot has already set the matching device
        // type.
        Wire(handheld ? Director.AddComponent<Director_Gun_Scene_Android>() : Director.AddComponent<Director_Gun_Scene>());
        GameObject Gun = Make("Gun", 0, 1, 0);
        Gun.AddComponent<KJ_Raw_FPS>();
        KJ_Gun_Fire Fire = Gun.AddComponent<KJ_Gun_Fire>();
        Fire.Bullet_1 = new GameObject("Bullet_1");
        Fire.Bullet_2 = new GameObject("Bullet_2");
        Fire.BulletSpwanPoint = Make("BulletSpwanPoint", 0, 1, 1);
        Fire.FireSound = Part<AudioSource>("FireSound");
    }

    static void Axes()
    {
        // Same component as the gun scenes but with its fields left as added; the canvas
        // behaviour's Text fields get labels through Wire.
        Make("KJ_Stick").AddComponent<KJ_Stick_Raw_Data>();
        Wire(Make("Canvas").AddComponent<Get_All_Axis>());
    }
}
