/*
 * On the first collider entry, plays this object's AudioSource, disables the four R1 voice-trigger
 * colliders, and shows three yellow subtitles in sequence. Each wait is one second longer than the
 * line before it. The lines therefore appear at 0, 18 and 36 seconds, with a second of blank
 * between them.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class StormMemoryTrigger : MonoBehaviour {
    public AudioClip Sound;
    private bool hasPlayed;

    public virtual void Start () {}
    /// <summary>
    /// This is a coroutine handler with no parameter, so any collider triggers it. The waits need
    /// the IEnumerator return type.
    /// </summary>
    public virtual IEnumerator OnTriggerEnter () {
        if (!hasPlayed) {
            GetComponent<AudioSource>().Play();
            // The flag is set before the first wait, so entering again during the 36-second run
            // does nothing.
            hasPlayed = true;
            // Find returns null for a missing or inactive name, which stops the method before any
            // subtitle.
            GameObject.Find("VO trigger R1a").GetComponent<Collider>().enabled = false;
            GameObject.Find("VO trigger R1b").GetComponent<Collider>().enabled = false;
            GameObject.Find("VO trigger R1c").GetComponent<Collider>().enabled = false;
            GameObject.Find("VO trigger R1d").GetComponent<Collider>().enabled = false;
            Subtitles.show("I grew up on the ocean’s edge, and when a storm came I would sit on the rocky shore and watch the wind blow foam onto the crags. My father warned me that it was dangerous, and my mother chastised me each time, but I couldn’t help being fascinated with the tortured water.", 17.0f, Color.yellow, true);
            yield return new WaitForSeconds(18);
            Subtitles.show("That was years ago, but the darkness in the valley tends to bring things close. It squeezes the mind and saps the body of strength. I’ve been wracked by illness, chilled by driving winds, and crushed under the weight of loss. And still, somehow, I remain here.", 17.0f, Color.yellow, true);
            yield return new WaitForSeconds(18);
            // The third line runs 18 seconds, so the whole narration ends about 54 seconds after
            // entry.
            Subtitles.show("Compressed.\n\n There is a part of me that thought I could gain so much. I thought that I could trade one thing for another, like a commodity, like a neighborly exchange. But this--this was theft. And I’m left here, everything given, nothing gained.", 18.0f, Color.yellow, true);
        }
    }

    public virtual void Update () {}
    public virtual void Main () {}
}
