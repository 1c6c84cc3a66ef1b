/*
 * Runs a one-time voice-over when any collider enters this trigger: it plays this object's
 * AudioSource, turns off the colliders of the other named B6 voice triggers, and shows two yellow
 * subtitles. The list disables nine names and leaves out only B6f. The Skip variants differ only
 * in which single name they leave out.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class EireenVoiceTrigger : MonoBehaviour {
    public AudioClip Sound;
    private bool hasPlayed;

    public virtual void Start () {}
    /// <summary>
    /// Unity runs an IEnumerator OnTriggerEnter as a coroutine, which lets the second subtitle
    /// wait. The parameterless form fires for any entering collider, with no check on what entered.
    /// </summary>
    public virtual IEnumerator OnTriggerEnter () {
        if (!hasPlayed) {
            GetComponent<AudioSource>().Play();
            // hasPlayed is set before the long wait, so a re-entry during the 26.5 seconds cannot
            // restart the sequence.
            hasPlayed = true;
            // Each Find matches an active object by name. A missing or inactive name gives null
            // and stops the method at that line, leaving the later colliders on and no subtitles
            // shown.
            GameObject.Find("VO trigger B6a").GetComponent<Collider>().enabled = false;
            GameObject.Find("VO trigger B6b").GetComponent<Collider>().enabled = false;
            GameObject.Find("VO trigger B6c").GetComponent<Collider>().enabled = false;
            GameObject.Find("VO trigger B6d").GetComponent<Collider>().enabled = false;
            GameObject.Find("VO trigger B6e").GetComponent<Collider>().enabled = false;
            GameObject.Find("VO trigger B6g").GetComponent<Collider>().enabled = false;
            GameObject.Find("VO trigger B6h").GetComponent<Collider>().enabled = false;
            GameObject.Find("VO trigger B6i").GetComponent<Collider>().enabled = false;
            GameObject.Find("VO trigger B6j").GetComponent<Collider>().enabled = false;
            Subtitles.show("Eireen faded away, like everything does, and the sea took what it could. Eventually the shape of things changed and returned to normal, but Timuk stayed down in the deep. No light could reach her. Dead and afraid, she lingered there, leaking and changing with the tide. ", 23.0f, Color.yellow, true);
            // The first line shows for 23 seconds, so this wait leaves 3.5 seconds blank before
            // the 21-second second line.
            yield return new WaitForSeconds(26.5f);
            Subtitles.show("Eric was fascinated with this story, but I can’t discern the meaning. It was inextricable from Kestlebrook in his notes. It framed it all. It was like he could see the future. I have faded away and he is there, somewhere, underneath what anyone can see.", 21.0f, Color.yellow, true);
        }
    }

    public virtual void Update () {}
    public virtual void Main () {}
}
