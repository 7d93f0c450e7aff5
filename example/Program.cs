// The start: does the engine's part for the scripts in src/. It builds a scene, saves each key=value
// argument as an int preference, sends Awake, OnEnable, Start and OnDrawGizmos to every object, then
// each other argument as a message, as a button would, and prints what the scripts changed.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

// Send walks this list, so only objects made through Make receive messages and are printed, in the
// order they were made.
var scene = new List<GameObject>();
GameObject Make(string name, float x = 0, bool active = true)
{
    var o = new GameObject(name);
    o.transform.position = new Vector3(x, 0, 0);
    o.SetActive(active);
    scene.Add(o);
    return o;
}

var player = Make("Player");
var setLevel = Make("SetLevel").AddComponent<SetLevel>();
setLevel.Player = player;
setLevel.Levels = Enumerable.Range(0, 12).Select(n => Make("Level" + n, active: false)).ToArray();
// Point n sits at x = n + 1, so point 0 is at 1 and point 11 at 12, and the printed player
// position shows which point was used.
setLevel.PlayerPosition = Enumerable.Range(0, 12).Select(n => Make("LevelPoint" + n, n + 1, false)).ToArray();

var manager = Make("SceneManager").AddComponent<sceneManager>();
manager.Player = player;
manager.LevelOne = Make("LevelOne", active: false);
manager.LevelTwo = Make("LevelTwo", active: false);
// These points lie far from the level points at 100 and 200, so the printed x shows which section
// moved the player.
manager.PlayerPointOne = Make("PlayerPointOne", 100, false);
manager.PlayerPointTwo = Make("PlayerPointTwo", 200, false);
manager.TerrainOne = Make("TerrainOne", active: false);
manager.TerrainTwo = Make("TerrainTwo", active: false);
manager.fx = Make("fx");
manager.SkyBoxOne = new Material { name = "SkyBoxOne" };
manager.SkyBoxTwo = new Material { name = "SkyBoxTwo" };

var music = Make("Music");
music.AddComponent<AudioSource>().clip = new AudioClip { name = "Theme" };
music.AddComponent<soundController>();
var effects = Make("Effects");
effects.AddComponent<AudioSource>();
effects.AddComponent<playRandomSound>().SoundFX = new[] { "Click", "Chime", "Whoosh" }.Select(n => new AudioClip { name = n }).ToArray();
Make("Marker", 5).AddComponent<Drawgismoz>();

var messages = new List<string>();
foreach (var arg in args)
{
    // An argument with exactly one '=' becomes a preference, so "levelNum=3" stores 3 under
    // levelNum. An argument with no '=' or with two becomes a message. A value that is not an
    // integer makes int.Parse throw.
    var pair = arg.Split('=');
    if (pair.Length == 2)
        PlayerPrefs.SetInt(pair[0], int.Parse(pair[1]));
    else
        messages.Add(arg);
}

// Each name reaches every object before the next name is sent, so every Awake call finishes before
// any OnEnable.
Send("start", "Awake", "OnEnable", "Start", "OnDrawGizmos");
foreach (var message in messages)
    Send(message, message);

void Send(string title, params string[] names)
{
    foreach (var name in names)
        scene.ForEach(o => o.SendMessage(name));
    Console.WriteLine($"after {title}: active {string.Join(", ", scene.Where(o => o.activeSelf).Select(o => o.name))}");
    Console.WriteLine($"  player at {player.transform.position}, ambient intensity {RenderSettings.ambientIntensity}, skybox {RenderSettings.skybox?.name ?? "none"}");
    // Objects without an AudioSource give null, and the bool conversion filters those out.
    foreach (var source in scene.Select(o => o.GetComponent<AudioSource>()).Where(source => source))
        Console.WriteLine($"  {source.gameObject.name}: clip {source.clip?.name ?? "none"}, {(source.isPlaying ? "playing" : "not playing")}");
}
