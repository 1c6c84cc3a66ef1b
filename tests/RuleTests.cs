/*
 * Each fact builds a scene from text with the Play helpers, drives entries and the clock, then
 * asserts on the log or the zones. The last fact only constructs a Scene, never building it, and
 * reads its parse errors.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rules the jobs rest on: zones gate one another, loads end what they don't keep,
/// subtitles wait on scaled time, and a scene file that can't be read runs nothing.</summary>
public class RuleTests : Play {
    [Fact]
    public void AZoneClosedByAnotherDoesNotFire () {
        Build("VO trigger B1f: ParableVoTriggerOne AudioSource Collider\nVO trigger B1g: ParableVoTriggerTwo AudioSource Collider\n" +
            string.Concat("abcdehij".Select(c => $"VO trigger B1{c}: Collider\n")) +
            string.Concat("abcdeghij".Select(c => $"VO trigger B2{c}: -Collider\n")));
        // Entering B1f at time 0 shuts every other B1 zone, B1g included, so B1g's script must not
        // play.
        Enter("VO trigger B1f");
        Enter("VO trigger B1g");
        Assert.Equal(0, Count("VO trigger B1g: AudioSource plays"));
    }

    [Fact]
    public void ALevelLoadStopsTheCoroutinesOfObjectsNotKept () {
        Build("house: housefiretrigger AudioSource Collider\nportal: portalloadtrigger Collider");
        // The portal is entered first; the load removes house, and neither line it could log shows
        // up by 130 seconds.
        Enter("portal");
        Enter("house");
        RunUntil(130);
        Assert.Null(GameObject.Find("house"));
        Assert.Equal(0, Count("quit"));
        Assert.Equal(0, Count("Loading complete"));
    }

    [Fact]
    public void ATimeScaleOfZeroHoldsBackTheSecondSubtitle () {
        Build("sun: SunWatchVoTrigger AudioSource Collider\n" +
            string.Concat("abcdefghij".Select(c => $"VO trigger B4{c}: Collider\nVO trigger B5{c}: -Collider\n")));
        Enter("sun");
        RunUntil(5);
        Time.timeScale = 0;
        RunUntil(40);
        Assert.Equal(1, Count("label shown"));
        Time.timeScale = 1;
        RunUntil(60);
        // The second subtitle is due 20 seconds after entry, and being logged at game time 20
        // shows the span at scale zero did not count.
        Saw(20, "label shown");
    }

    [Fact]
    public void ASceneLineThatCannotBeReadIsReportedWithItsNumber () {
        var scene = new Scene("a: NoSuchScript\nb: Collider\n@x enter b\n@1 enter c\n@2 call b: Nothing\n@3 end");
        Assert.Equal(new[] { "line 1: unknown component NoSuchScript", "line 3: no time in @x enter b",
            "line 4: unknown object c", "line 5: b has no method Nothing" }, scene.Errors);
    }
}
