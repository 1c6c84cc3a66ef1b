using System;
using System.Linq;
using UnityEngine;
using Xunit;
using Axis = System.Numerics.Vector3;
using Quaternion = System.Numerics.Quaternion;

/// <summary>Jobs 12 to 25: props, checkpoints, the ending, level changes and menus.</summary>
public class GameTests : Play {
    [Fact]
    public void SpinnersTurnAboutOneWorldAxisAtTenDegreesASecond () {
        // Each spinner sits on its own object, so after one second each rotation reflects only its
        // own axis.
        Build("x: XSpinner\ny: YSpinner\nz: ZSpinner\nback: NegativeYSpinner");
        RunUntil(1);
        // A dot product near 1 between unit quaternions means the two orientations nearly match.
        // Rotate composes yaw from y, pitch from x and roll from z, so each spinner should match a
        // plain rotation about a single axis.
        void Turned (string name, Axis axis, float degrees) => Assert.True(Quaternion.Dot(
            Quaternion.CreateFromAxisAngle(axis, degrees * MathF.PI / 180), GameObject.Find(name).transform.rotation) > 0.99999f);
        Turned("x", Axis.UnitX, 10);
        Turned("y", Axis.UnitY, 10);
        Turned("z", Axis.UnitZ, 10);
        Turned("back", Axis.UnitY, -10);
    }

    [Fact]
    public void CursorIsKeptVisible () {
        Build("pointer: MOUSE");
        RunUntil(1);
        Cursor.visible = false;
        // 1.05 is one frame past 1.00, so the script gets exactly one frame to make the cursor
        // visible again.
        RunUntil(1.05);
        Assert.True(Cursor.visible);
    }

    [Fact]
    public void PersistentObjectSurvivesALevelLoad () {
        Build("keeper: PersistentObject\nother:");
        // No RunUntil comes before the load, so keeper can only have been kept by what its
        // component did on being added.
        Application.LoadLevel(1);
        Assert.NotNull(GameObject.Find("keeper"));
        // Find searches only live objects, and the load removed other from them.
        Assert.Null(GameObject.Find("other"));
    }

    [Fact]
    public void OneShotSoundPlaysOnTheFirstEntryOnly () {
        Build("chime: TriggerSoundOnce AudioSource Collider");
        Enter("chime");
        Enter("chime");
        // AudioSource.Play logs the type name with no number because chime carries a single
        // AudioSource.
        Assert.Equal(1, Count("chime: AudioSource plays"));
    }

    [Fact]
    public void CheckpointMovesTheTargetOnEveryEntryAndTurnsItsSoundUp () {
        // player comes first because the parser accepts a TeleportTarget only if it names an
        // object from an earlier line.
        Build("player:\ncheckpoint: checkpoint1 AudioSource Collider TeleportTarget=player");
        Transform player = GameObject.Find("player").transform;
        AudioSource sound = GameObject.Find("checkpoint").GetComponent<AudioSource>();
        sound.volume = 0;
        Enter("checkpoint");
        Assert.Equal(new Vector3(-115, 268, 430), player.position);
        Assert.Equal(1, sound.volume);
        player.position = new Vector3(0, 0, 0);
        // The player is moved back to the origin first, so this second move shows the checkpoint
        // acts on every entry and not only the first.
        Enter("checkpoint");
        Assert.Equal(new Vector3(-115, 268, 430), player.position);
    }

    [Fact]
    public void FinalPortalsStayHiddenUntilTheFirstEntry () {
        // Object names may contain spaces, because the name is everything before the colon.
        Build("altar: FinalPortalController AudioSource Collider\nFINAL PORTAL 1: Collider Renderer\n" +
            "FINAL PORTAL 2: Collider Renderer\nFinal Altar Light 1: Light\nFinal Altar Light 2: Light\nhellnoize: AudioSource");
        void Revealed (bool shown, float light1, float light2) {
            foreach (string portal in new[] { "FINAL PORTAL 1", "FINAL PORTAL 2" }) {
                Assert.Equal(shown, Enabled(portal));
                Assert.Equal(shown, GameObject.Find(portal).GetComponent<Renderer>().enabled);
            }
            Assert.Equal(light1, GameObject.Find("Final Altar Light 1").GetComponent<Light>().intensity);
            Assert.Equal(light2, GameObject.Find("Final Altar Light 2").GetComponent<Light>().intensity);
            Assert.Equal(shown ? 1 : 0, GameObject.Find("hellnoize").GetComponent<AudioSource>().volume);
        }
        // Running a second first lets Start hide the portals and dim the lights before the first
        // check.
        RunUntil(1);
        Revealed(false, 0, 0);
        Enter("altar");
        Revealed(true, 2, 8);
        Saw(1, "altar: AudioSource plays");
    }

    [Fact]
    public void EndSequenceCutsRevealsTheHousesAndLoadsLevelOneThenQuits () {
        // The leading dashes start camera end's Camera and every house's Renderer disabled. Both
        // types have an enabled property, so the parser allows this.
        Build("player:\nFPSCamera: Camera\nWeaponCamera: Camera\ncamera end: -Camera\nfirelight: Light\nREDSPIKES: ParticleSystem\n" +
            string.Concat("abcd".Select(c => $"endtrigger1{c}: Collider\n")) +
            string.Concat(Enumerable.Range(1, 5).Select(i => $"REDHOUSE{i}: -Renderer\n")) +
            "ending: EndSequenceController AudioSource Collider PersistentObject TeleportTarget=player");
        RunUntil(1);
        Enter("ending");
        // The player's position is checked at 90, before the level load at 93, because the load
        // would remove player.
        RunUntil(90);
        Saw(1, "ending: AudioSource plays");
        Assert.DoesNotContain("abcd", c => Enabled($"endtrigger1{c}"));
        Saw(2, "camera end: Camera.enabled = True");
        Saw(2, "FPSCamera: Camera.enabled = False");
        Saw(5, "camera end: Camera.enabled = False");
        Saw(9, $"firelight: Light.color = {Color.red}");
        Assert.All(Enumerable.Range(1, 5), i => Assert.True(GameObject.Find($"REDHOUSE{i}").GetComponent<Renderer>().enabled));
        Assert.Equal(new Vector3(1028, -39, 1134), GameObject.Find("player").transform.position);
        Saw(79, "REDSPIKES: ParticleSystem.emissionRate = 1000");
        // ending carries PersistentObject, so its coroutine survives the load at 93 and can still
        // quit at 221.
        RunUntil(250);
        Saw(93, "level 1 loaded");
        Saw(221, "quit");
    }

    [Fact]
    public void GlassCracksInTurnThenTheFinalLevelLoads () {
        // With ten AudioSources on one object, the log labels them AudioSource 1 to AudioSource 10
        // in the order they were added.
        Build("glass: hellendtimer" + string.Concat(Enumerable.Repeat(" AudioSource", 10)) + "\n" +
            string.Concat(Enumerable.Range(1, 13).Select(i => $"ENDCRACK{i}: -Renderer\n")));
        RunUntil(180);
        // All these times are whole multiples of the 0.05 s frame, so each one falls exactly on a
        // logged frame.
        double[] cracks = { 50, 60, 80, 95.5, 125.5, 150.5, 152.5, 156.5, 157.5, 161.5, 171.5, 173.5, 175.5 };
        for (int i = 0; i < cracks.Length; i++)
            Saw(cracks[i], $"ENDCRACK{i + 1}: Renderer.enabled = True");
        Saw(50, "glass: AudioSource 1 plays");
        Saw(95, "glass: AudioSource 4 plays");
        Saw(171.5, "glass: AudioSource 10 plays");
        Saw(173.5, "glass: AudioSource 7 plays");
        Saw(175.5, "level finalhell loaded");
    }

    [Theory, InlineData("housefiretrigger"), InlineData("menuquit")]
    public void FirstEntryChangesSceneAndQuitsTwoMinutesLater (string script) {
        Build($"house: {script} AudioSource Collider PersistentObject");
        RunUntil(1);
        Enter("house");
        // The second entry must change nothing: the count check below expects exactly one load.
        Enter("house");
        RunUntil(130);
        Assert.Equal(1, Count("level 2 loaded"));
        Saw(1, "house: AudioSource plays");
        Saw(1, "level 2 loaded");
        // The entry happens at 1, and the quit comes 120 s later at 121.
        Saw(121, "quit");
    }

    [Fact]
    public void MainMenuButtonsStartTheForestLevelAndQuit () {
        Build("main menu: menustart");
        Call("main menu", "QuitGame");
        // Call reaches the method through the host by name. Call does not check HasQuit, so the
        // load below still runs after the quit.
        Assert.True(Host.HasQuit);
        Call("main menu", "LoadLevelStart");
        Assert.Contains(Lines, l => l.EndsWith(" forest final loaded"));
    }

    [Fact]
    public void PauseMenuButtonsRestoreTimeAndQuitToTheMenu () {
        Build("pause menu: menuresume");
        Time.timeScale = 0;
        Call("pause menu", "ResumeLevel");
        Assert.Equal(1, Time.timeScale);
        Time.timeScale = 0;
        Call("pause menu", "QuitToMenu");
        Assert.Equal(1, Time.timeScale);
        // No frame has run, so the load is stamped with clock 0.
        Saw(0, "level 0 loaded");
    }

    [Fact]
    public void PortalLoadsTheHellscapeOnTheNextFrameThenLogs () {
        Build("portal: portalloadtrigger Collider PersistentObject");
        RunUntil(1);
        Enter("portal");
        RunUntil(2);
        // The entry sets the clock's frame to 20. The next frame, still at 1.00, does the queued
        // load first, so the host logs it at 1.00. The coroutine waiting on the load needs a later
        // frame than the one it yielded in, so it resumes at 1.05.
        Assert.Contains(Lines, l => l.StartsWith("    1.00  level ") && l.EndsWith(" hellscape loaded"));
        Saw(1.05, "log: Loading complete");
    }

    [Fact]
    public void EscapeQuitsWithTheCursorLocked () {
        Build("player: pressTtoquit");
        RunUntil(1);
        Assert.True(Screen.lockCursor);
        Assert.False(Host.HasQuit);
        // A held key lasts only the next frame, so the quit must come from that single Update at
        // 1.00.
        Host.Hold("escape");
        RunUntil(2);
        Saw(1, "quit");
    }

    [Fact]
    public void MenuLevelLoadsAfter30AndAHalfSecondsOrAtOnceOnEscape () {
        Build("credits: pressescapetomenu");
        RunUntil(40);
        Saw(30.5, "level main menu forest purple loaded");
        // The escape below is logged at 2, which shows the second build restarts the clock from 0.
        Build("credits: pressescapetomenu");
        RunUntil(2);
        Host.Hold("escape");
        RunUntil(3);
        Saw(2, "level main menu forest purple loaded");
    }
}
