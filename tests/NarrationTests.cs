/*
 * Drives each narration script on a scene built from text, enters its trigger zone through the
 * host, and checks the host's log lines and the zones' collider states. The theory runs one row
 * per zone script from ChapterZones through the same pattern, while the facts cover scripts whose
 * timing differs. Asserts read the log by game-clock time, so the RunUntil call before each entry
 * fixes the times they expect.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Jobs 1 to 11: the narration zones and the text they put on screen.</summary>
public class NarrationTests : Play {
    /// <summary>
    /// Saw matches only the start of a log line, so this prefix accepts any yellow subtitle
    /// whatever its text.
    /// </summary>
    static readonly string Yellow = "label shown in " + Color.yellow;

    // Each chapter zone script with its chapter, the seconds after entry at which its subtitle
    // changes (chapters 1 and 3 show one that then hides, the others a second one) and the letter
    // of its own zone, which it leaves open in its chapter and shut in the next.
    public static IEnumerable<object[]> ChapterZones () {
        string[] numbers = { "One", "Two", "Three", "Four", "Five" };
        // Zip pairs parts with letters in order and stops at the shorter, so SeaPhaseTriggerSkip
        // gets four rows, a to d. The star takes the part, so ParableVoTrigger* with One and f
        // gives ParableVoTriggerOne for zone f, 55 rows in all.
        IEnumerable<object[]> Zones (int chapter, double change, string letters, string script, IEnumerable<string> parts) =>
            parts.Zip(letters, (part, letter) => new object[] { script.Replace("*", part), chapter, change, letter });
        return Zones(1, 23.0, "fghij", "ParableVoTrigger*", numbers)
            .Concat(Zones(2, 21.0, "abcde", "CreationPropheciesVoTrigger*", numbers))
            .Concat(Zones(2, 21.0, "fghij", "ProphecyNarrationTrigger*", numbers))
            .Concat(Zones(3, 24.0, "abcde", "SisterReunionTrigger*", numbers))
            .Concat(Zones(3, 24.0, "fghij", "SisterBirth*VoTrigger", new[] { "", "Alt", "Later", "Final", "End" }))
            .Concat(Zones(4, 20.0, "abcde", "SunWatch*VoTrigger", new[] { "", "Alt", "Second", "Third", "Fourth" }))
            .Concat(Zones(4, 20.0, "fghij", "SunPhaseTrigger*", new[] { "SkipF", "SkipG", "SkipH", "SkipI", "All" }))
            .Concat(Zones(5, 18.0, "abcd", "SeaPhaseTriggerSkip*", new[] { "A", "B", "C", "D" }))
            .Concat(Zones(5, 18.0, "efghij", "MountainRefusalCueExceptB5*", "efghij".Select(c => c.ToString())))
            .Concat(Zones(6, 26.5, "abcde", "DeepFadeCueExceptB6*", "abcde".Select(c => c.ToString())))
            .Concat(Zones(6, 26.5, "fghij", "EireenVoiceTrigger*", new[] { "", "SkipG", "SkipH", "SkipI", "SkipJ" }));
    }

    [Theory, MemberData(nameof(ChapterZones))]
    public void ChapterZonePlaysOnceClosesItsChapterAndOpensTheNextButItsOwnLetter (string script, int chapter, double change, char letter) {
        string zone = $"VO trigger B{chapter}{letter}";
        // The own zone comes first with its script, then every other letter of the chapter with an
        // enabled collider and all ten letters of the next chapter with -Collider.
        Build($"{zone}: {script} AudioSource Collider\n" + string.Concat("abcdefghij".Select(c =>
            (c == letter ? "" : $"VO trigger B{chapter}{c}: Collider\n") + $"VO trigger B{chapter + 1}{c}: -Collider\n")));
        RunUntil(1);
        Enter(zone);
        RunUntil(2);
        // A second entry one second later must not play the voice again; the count below stays at
        // 1.
        Enter(zone);
        // Chapter 1 enters at 1 with a change of 23, so the change lands at 24 and the clock runs
        // on to 26.
        RunUntil(3 + change);

        string Open (int b) => string.Concat("abcdefghij".Where(c => Enabled($"VO trigger B{b}{c}")));
        Assert.Equal(letter.ToString(), Open(chapter));
        // Chapter 6 opens nothing, even though its B7 zones are built.
        Assert.Equal(chapter == 6 ? "" : "abcdefghij".Replace(letter.ToString(), ""), Open(chapter + 1));
        Assert.Equal(1, Count($"{zone}: AudioSource plays"));
        Saw(1, $"{zone}: AudioSource plays");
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
        // The string is read as its four characters, so every R1 zone must be shut.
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
        // With no Collider and no Enter call, the narrator starts by itself and plays at 3
        // seconds.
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
        // Build leaves the clock at 0, so the first subtitle is logged at 0 and hidden at 1 when
        // the second replaces it, before its 2 seconds end.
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
        // Entry at 1 plus 52 seconds puts the hide at 53.
        Saw(1, $"label shown in {Color.white}: The Kestler");
        Saw(53, "label hidden: The Kestler");
    }
}
