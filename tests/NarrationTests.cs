using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Jobs 1 to 11: the narration zones and the text they put on screen.</summary>
public class NarrationTests : Play {
    static readonly string Yellow = "label shown in " + Color.yellow;

    // Each chapter zone script with its chapter and the seconds after entry at which its subtitle
    // changes: chapters 1 and 3 show one that then hides, the others a second one.
    public static IEnumerable<object[]> ChapterZones () {
        foreach (string n in new[] { "One", "Two", "Three", "Four", "Five" }) {
            yield return new object[] { "ParableVoTrigger" + n, 1, 23.0 };
            yield return new object[] { "CreationPropheciesVoTrigger" + n, 2, 21.0 };
            yield return new object[] { "ProphecyNarrationTrigger" + n, 2, 21.0 };
            yield return new object[] { "SisterReunionTrigger" + n, 3, 24.0 };
        }
        foreach (string s in new[] { "", "Alt", "Later", "Final", "End" })
            yield return new object[] { $"SisterBirth{s}VoTrigger", 3, 24.0 };
        foreach (string s in new[] { "", "Second", "Third", "Fourth", "Alt" })
            yield return new object[] { $"SunWatch{s}VoTrigger", 4, 20.0 };
        foreach (string s in new[] { "All", "SkipF", "SkipG", "SkipH", "SkipI" })
            yield return new object[] { "SunPhaseTrigger" + s, 4, 20.0 };
        foreach (char c in "efghij")
            yield return new object[] { "MountainRefusalCueExceptB5" + c, 5, 18.0 };
        foreach (char c in "ABCD")
            yield return new object[] { "SeaPhaseTriggerSkip" + c, 5, 18.0 };
        foreach (char c in "abcde")
            yield return new object[] { "DeepFadeCueExceptB6" + c, 6, 26.5 };
        foreach (string s in new[] { "", "SkipG", "SkipH", "SkipI", "SkipJ" })
            yield return new object[] { "EireenVoiceTrigger" + s, 6, 26.5 };
    }

    [Theory, MemberData(nameof(ChapterZones))]
    public void ChapterZonePlaysOnceClosesItsChapterAndOpensTheNext (string script, int chapter, double change) {
        Build($"narrator: {script} AudioSource Collider\n" + string.Concat("abcdefghij".Select(c =>
            $"VO trigger B{chapter}{c}: Collider\nVO trigger B{chapter + 1}{c}: -Collider\n")));
        RunUntil(1);
        Enter("narrator");
        RunUntil(2);
        Enter("narrator");
        RunUntil(3 + change);

        int Open (int b) => "abcdefghij".Count(c => Enabled($"VO trigger B{b}{c}"));
        Assert.Equal(1, Open(chapter));
        Assert.Equal(chapter == 6 ? 0 : 9, Open(chapter + 1));
        Assert.Equal(1, Count("narrator: AudioSource plays"));
        Saw(1, "narrator: AudioSource plays");
        Saw(1, Yellow);
        Saw(1 + change, chapter is 1 or 3 ? "label hidden" : Yellow);
    }

    [Fact]
    public void StormMemoryClosesR1AndShowsThreeSubtitles18SecondsApart () {
        Build("storm: StormMemoryTrigger AudioSource Collider\n" + string.Concat("abcd".Select(c => $"VO trigger R1{c}: Collider\n")));
        RunUntil(1);
        Enter("storm");
        RunUntil(40);
        Saw(1, "storm: AudioSource plays");
        Assert.DoesNotContain("abcd", c => Enabled($"VO trigger R1{c}"));
        Saw(1, Yellow);
        Saw(19, Yellow);
        Saw(37, Yellow);
    }

    [Fact]
    public void FamilyListClosesR2AndShowsOneSubtitleFor47Seconds () {
        Build("family: FamilyListTrigger AudioSource Collider\n" + string.Concat("abcd".Select(c => $"VO trigger R2{c}: Collider\n")));
        RunUntil(1);
        Enter("family");
        RunUntil(50);
        Saw(1, "family: AudioSource plays");
        Assert.DoesNotContain("abcd", c => Enabled($"VO trigger R2{c}"));
        Saw(1, Yellow + ": One man, strong in the lord.");
        Saw(48, "label hidden: One man");
    }

    [Fact]
    public void ArchiveNarratorShowsThreeSubtitlesAndPlaysItsVoiceOverOnce () {
        Build("archive: AllenbergArchiveNarrator AudioSource");
        RunUntil(90);
        Assert.Equal(1, Count("archive: AudioSource plays"));
        Saw(3, "archive: AudioSource plays");
        Saw(3, Yellow);
        Saw(30, Yellow);
        Saw(55, Yellow);
    }

    [Fact]
    public void SubtitleShowsInItsColourForItsDurationUntilReplacedAndOutlastsALevelLoad () {
        Build("");
        Subtitles.show("first", 2, Color.red, true);
        RunUntil(1);
        Subtitles.show("second", 5, Color.yellow, true);
        Application.LoadLevel(3);
        RunUntil(10);
        Saw(0, $"label shown in {Color.red}: first");
        Saw(1, "label hidden: first");
        Saw(1, Yellow + ": second");
        Saw(6, "label hidden: second");
    }

    [Fact]
    public void ArchiveMessageIsDrawnFor52SecondsOnEntry () {
        Build("note: message9a Collider");
        RunUntil(1);
        Enter("note");
        RunUntil(60);
        Saw(1, $"label shown in {Color.white}: The Kestler");
        Saw(53, "label hidden: The Kestler");
    }
}
