/*
 * Plays this object's AudioSource and shows three yellow subtitles on a fixed timeline, keeping
 * text and audio in step only through matching waits. Unity runs Start as a coroutine, and Start
 * launches OnAwake beside it. Both routines wait three seconds, so the clip and the first subtitle
 * begin together. Retiming the clip means retiming every wait in Start.
 */
using System;
using System.Collections;
using UnityEngine;
/// <summary>
/// Narrates three subtitles from Start, which also starts OnAwake: the audio is played there,
/// guarded by hasPlayed.
/// </summary>
[Serializable]
public class AllenbergArchiveNarrator : MonoBehaviour {
    public AudioClip Sound;
    private bool hasPlayed;

    /// <summary>
    /// Because Start returns IEnumerator, Unity runs it as a coroutine. Subtitles appear at about
    /// 3, 30 and 55 seconds, and the routine ends at 86 seconds.
    /// </summary>
    public virtual IEnumerator Start () {
        StartCoroutine(OnAwake());
        // Matches the three-second wait in OnAwake so the first line lands with the audio.
        yield return new WaitForSeconds(3);
        Subtitles.show("The official documents of Allenberg are sparse, but what we know about the Kestler family is almost wholly contained within them. A ledger of tool check in and check out has many entries for one John Kestler before March 1st, 1815, but none after that same day. We know that he was a simple farmer, and that his ability to cultivate turnips and other root vegetables was well-respected in the community.", 26.0f, Color.yellow, true);
        // The first two waits are one second longer than the line before them (26 then 27, and 24
        // then 25), leaving a one-second blank between lines.
        yield return new WaitForSeconds(27);
        Subtitles.show("While most births and deaths were marked in a communal bible kept by the people of Allenberg, there is a conspicuous absence of the Kestlers in the accounting of population. It was a common occurrence for a community to strike those they saw as unwilling or unable to participate in community life from their holy logbook, and we can assume that the Kestlers are some of more than two dozen names blacked out in the records that remain.", 24.0f, Color.yellow, true);
        yield return new WaitForSeconds(25);
        Subtitles.show("The only personal mention we have of the family is from the secret diary of one Helen Goodwell, a close friend of Eileen Kestler. She remarks that ill omens began to appear in Allenberg during the winter of 1814, and that a rash of disappearances in the town had made people afraid. The only family unaffected were the Kestlers. She remarks in her diary: ‘E. does not seem afraid as we all are. I asked her if she had fear of the Devil. She laughed at me! She laughed, and when I told her that she would bring a curse on her family, she laughed again.’", 38.0f, Color.yellow, true);
        // This last wait is 31 seconds, shorter than the third line's 38-second duration, and
        // nothing follows it.
        yield return new WaitForSeconds(31);
    }

    /// <summary>
    /// OnAwake is not a Unity message name, so it runs only because Start starts it. hasPlayed
    /// stops any later call from replaying the clip.
    /// </summary>
    public virtual IEnumerator OnAwake () {
        if (!hasPlayed) {
            yield return new WaitForSeconds(3);
            // Needs an AudioSource on this same GameObject and plays whatever clip that source
            // holds.
            GetComponent<AudioSource>().Play();
            hasPlayed = true;
        }
    }

    public virtual void Update () {}
    public virtual void Main () {}
}
