/*
 * Checks each script against the in-memory engine. Each test builds its objects with Make, sends
 * the start-up messages with Start, then asserts on active flags, positions, render settings,
 * audio state or printed text. Output redirects the console around a single action so that a test
 * can compare what was logged. PlayerPrefs and RenderSettings are static, so each test sets the
 * keys and settings it depends on before building its scene.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// One class, so that the tests, which share PlayerPrefs, RenderSettings and the console, run in turn.
public class ScriptTests
{
    /// <summary>
    /// Unlike the start's Make, this keeps no list of its own; the GameObject constructor alone
    /// puts the object in the engine's scene.
    /// </summary>
    static GameObject Make(string name, float x = 0, bool active = true)
    {
        var o = new GameObject(name);
        o.transform.position = new Vector3(x, 0, 0);
        o.SetActive(active);
        return o;
    }

    // Sends the messages that the engine sends when the scene starts.
    static void Start(GameObject o)
    {
        // Sent in the engine's order, Awake before OnEnable before Start, to this one object only;
        // OnDrawGizmos is not sent.
        foreach (var message in new[] { "Awake", "OnEnable", "Start" })
        {
            o.SendMessage(message);
        }
    }

    /// <summary>
    /// Trim drops the newline that Console.WriteLine adds, so a single logged line compares equal
    /// to its bare text.
    /// </summary>
    static string Output(Action action)
    {
        var console = Console.Out;
        var writer = new StringWriter();
        Console.SetOut(writer);
        action();
        Console.SetOut(console);
        return writer.ToString().Trim();
    }

    [Fact]
    public void SetLevelsActivatesTheSavedLevelAndMovesThePlayerToItsPoint()
    {
        // n runs up to 12, one past the last index of the twelve levels, to cover a saved level
        // with no matching object.
        for (var n = 0; n <= 12; n++)
        {
            PlayerPrefs.SetInt("levelNum", n);
            var setLevel = Make("SetLevel").AddComponent<SetLevel>();
            setLevel.Player = Make("Player", -1);
            setLevel.Levels = Enumerable.Range(0, 12).Select(i => Make("Level" + i, active: false)).ToArray();
            // Point i sits at x = i and the player starts at -1, so after SetLevels the player's x
            // is n, or still -1 when no point was used.
            setLevel.PlayerPosition = Enumerable.Range(0, 12).Select(i => Make("Point" + i, i)).ToArray();
            Start(setLevel.gameObject);
            Assert.Equal(n, setLevel.cur_level);
            // SetLevels is sent after start-up and must print exactly one line, which names the
            // saved level.
            Assert.Equal("Level Number" + n, Output(() => setLevel.gameObject.SendMessage("SetLevels")));
            // 12 has no level: nothing is activated and the player stays where it was.
            Assert.Equal(Enumerable.Range(n, n < 12 ? 1 : 0), Enumerable.Range(0, 12).Where(i => setLevel.Levels[i].activeSelf));
            Assert.Equal(new Vector3(n < 12 ? n : -1, 0, 0), setLevel.Player.transform.position);
        }
    }

    /// <summary>
    /// Level 2 expects section one with its terrain, fx kept on and intensity 3; level 9 expects
    /// section two with fx turned off; level 5 expects no section, fx left on and no skybox.
    /// </summary>
    [Theory]
    [InlineData(2, "LevelOne TerrainOne fx", 1, 3f, "SkyBoxOne")]
    [InlineData(9, "LevelTwo", 2, 1f, "SkyBoxTwo")]
    [InlineData(5, "fx", -1, 1f, null)]
    public void SceneManagerSetsUpTheSectionOfTheSavedLevel(int level, string active, float player, float ambientIntensity, string skybox)
    {
        // The key is "Level Number", a different key from the "levelNum" that the other test sets,
        // and the render settings are reset because an earlier case may have changed them.
        PlayerPrefs.SetInt("Level Number", level);
        RenderSettings.ambientIntensity = 1;
        RenderSettings.skybox = null;
        var manager = Make("SceneManager").AddComponent<sceneManager>();
        manager.Player = Make("Player", -1);
        manager.PlayerPointOne = Make("PlayerPointOne", 1);
        manager.PlayerPointTwo = Make("PlayerPointTwo", 2);
        // Each assignment both wires a field of the manager and adds that object to the array, so
        // the names of the active parts are joined in this fixed order.
        var parts = new[]
        {
            manager.LevelOne = Make("LevelOne", active: false), manager.LevelTwo = Make("LevelTwo", active: false),
            manager.TerrainOne = Make("TerrainOne", active: false), manager.TerrainTwo = Make("TerrainTwo", active: false),
            manager.fx = Make("fx"),
        };
        manager.SkyBoxOne = new Material { name = "SkyBoxOne" };
        manager.SkyBoxTwo = new Material { name = "SkyBoxTwo" };
        Start(manager.gameObject);
        Assert.Equal(active, string.Join(" ", parts.Where(o => o.activeSelf).Select(o => o.name)));
        Assert.Equal(new Vector3(player, 0, 0), manager.Player.transform.position);
        Assert.Equal(ambientIntensity, RenderSettings.ambientIntensity);
        Assert.Equal(skybox, RenderSettings.skybox?.name);
    }

    [Theory]
    [InlineData(1, true)]
    [InlineData(0, false)]
    public void PlayRandomSoundPlaysOneClipOnlyWhenSoundIsOn(int sound, bool plays)
    {
        // With Sound 1, one of the two clips must be assigned and playing; with 0, the source must
        // not play and its clip must not be one of them.
        PlayerPrefs.SetInt("Sound", sound);
        var o = Make("Effects");
        var source = o.AddComponent<AudioSource>();
        var effects = o.AddComponent<playRandomSound>();
        effects.SoundFX = new[] { new AudioClip { name = "a" }, new AudioClip { name = "b" } };
        Start(o);
        Assert.Equal(plays, source.isPlaying);
        Assert.Equal(plays, effects.SoundFX.Contains(source.clip));
    }

    [Theory]
    [InlineData(1, true)]
    [InlineData(0, false)]
    public void SoundControllerPausesEverySourceAndResumesTheMusic(int sound, bool plays)
    {
        PlayerPrefs.SetInt("Sound", sound);
        // This source plays on a separate object and must also be stopped by SoundPause, so the
        // pause reaches beyond the music's own object.
        var other = Make("Other").AddComponent<AudioSource>();
        other.clip = new AudioClip { name = "other" };
        other.Play();
        var music = Make("Music");
        var source = music.AddComponent<AudioSource>();
        source.clip = new AudioClip { name = "music" };
        music.AddComponent<soundController>();
        Start(music);
        Assert.Equal(plays, source.isPlaying);
        Assert.Equal("Audio Pause", Output(() => music.SendMessage("SoundPause")));
        Assert.False(source.isPlaying || other.isPlaying);
        // Only the music is checked after resuming; it must be playing again exactly when Sound
        // let it play at start-up.
        Assert.Equal("Audio Resume", Output(() => music.SendMessage("SoundResume")));
        Assert.Equal(plays, source.isPlaying);
    }

    [Fact]
    public void DrawgismozDrawsARedSphereAtItsPosition()
    {
        var o = Make("Marker", 4);
        o.AddComponent<Drawgismoz>();
        // The expected text is built from the same Vector3 and Color formatting that the engine's
        // Gizmos uses, so the numbers are formatted the same way on both sides.
        Assert.Equal($"Gizmos.DrawSphere at {new Vector3(4, 0, 0)}, radius {0.25f}, {Color.red}", Output(() => o.SendMessage("OnDrawGizmos")));
    }
}
