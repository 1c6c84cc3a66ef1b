/*
 * Plays this object's AudioSource once on trigger entry, disables the colliders of nine named B6
 * voice triggers, and shows the same two subtitles as EireenVoiceTrigger. The one difference is
 * that B6g is the name left out of the disable list, while B6f is included. The sequence itself is
 * identical.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class EireenVoiceTriggerSkipG : MonoBehaviour {
    public AudioClip Sound;
    private bool hasPlayed;

    public virtual void Start () {}
    /// <summary>
    /// A coroutine handler with no parameter, so any collider entering starts it. Only the first
    /// entry does anything.
    /// </summary>
    public virtual IEnumerator OnTriggerEnter () {
        if (!hasPlayed) {
            GetComponent<AudioSource>().Play();
            // Set before the wait so entering again during the 26.5-second pause is ignored.
            hasPlayed = true;
            // If any of these names is missing or inactive, Find returns null and the method stops
            // here. Later colliders then stay enabled and no subtitle appears.
            GameObject.Find("VO trigger B6a").GetComponent<Collider>().enabled = false;
            GameObject.Find("VO trigger B6b").GetComponent<Collider>().enabled = false;
            GameObject.Find("VO trigger B6c").GetComponent<Collider>().enabled = false;
            GameObject.Find("VO trigger B6d").GetComponent<Collider>().enabled = false;
            GameObject.Find("VO trigger B6e").GetComponent<Collider>().enabled = false;
            // B6f is disabled here, unlike in EireenVoiceTrigger, and B6g is skipped.
            GameObject.Find("VO trigger B6f").GetComponent<Collider>().enabled = false;
            GameObject.Find("VO trigger B6h").GetComponent<Collider>().enabled = false;
            GameObject.Find("VO trigger B6i").GetComponent<Collider>().enabled = false;
            GameObject.Find("VO trigger B6j").GetComponent<Collider>().enabled = false;
            Subtitles.show("Eireen faded away, like everything does, and the sea took what it could. Eventually the shape of things changed and returned to normal, but Timuk stayed down in the deep. No light could reach her. Dead and afraid, she lingered there, leaking and changing with the tide. ", 23.0f, Color.yellow, true);
            // This covers the 23-second first line plus a 3.5-second gap before the 21-second
            // second line.
            yield return new WaitForSeconds(26.5f);
            Subtitles.show("Eric was fascinated with this story, but I can’t discern the meaning. It was inextricable from Kestlebrook in his notes. It framed it all. It was like he could see the future. I have faded away and he is there, somewhere, underneath what anyone can see.", 21.0f, Color.yellow, true);
        }
    }

    public virtual void Update () {}
    public virtual void Main () {}
}
