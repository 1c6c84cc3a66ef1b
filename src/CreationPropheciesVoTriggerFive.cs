/*
 * Plays a voice-over once, on the first entry into this object's trigger, and then changes which
 * trigger colliders are live. Nine colliders on objects named "VO trigger B2…" are switched off
 * and nine named "VO trigger B3…" are switched on, and the "e" entries of both sets are not
 * touched. Two subtitle texts follow, with a 21-second coroutine wait between them.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CreationPropheciesVoTriggerFive : MonoBehaviour {
    
    public AudioClip Sound;
    /// <summary>
    /// Latches on the first entry, so every later entry does nothing, including entries during the
    /// wait below.
    /// </summary>
    private bool hasPlayed = false;

    public virtual void Start () {
    
    }
    
    /// <summary>
    /// Returning IEnumerator lets Unity run this trigger message as a coroutine, which the pause
    /// between the two subtitles needs.
    /// </summary>
    public virtual IEnumerator OnTriggerEnter () {
        if (!hasPlayed) {
            GetComponent<AudioSource>().Play();
            hasPlayed = true;

            // Each Find must match an active object that has a Collider. A miss throws here after
            // hasPlayed is already true, so the rest of the toggles and both subtitles are skipped
            // for good.
            GameObject.Find("VO trigger B2a").GetComponent<Collider>().enabled = false;
            GameObject.Find("VO trigger B2b").GetComponent<Collider>().enabled = false;
            GameObject.Find("VO trigger B2c").GetComponent<Collider>().enabled = false;
            GameObject.Find("VO trigger B2d").GetComponent<Collider>().enabled = false;
            GameObject.Find("VO trigger B2f").GetComponent<Collider>().enabled = false;
            GameObject.Find("VO trigger B2g").GetComponent<Collider>().enabled = false;
            GameObject.Find("VO trigger B2h").GetComponent<Collider>().enabled = false;
            GameObject.Find("VO trigger B2i").GetComponent<Collider>().enabled = false;
            GameObject.Find("VO trigger B2j").GetComponent<Collider>().enabled = false;
            
            // The B3 names don't overlap the B2 names above, so the order of the two blocks
            // doesn't matter.
            GameObject.Find("VO trigger B3a").GetComponent<Collider>().enabled = true;
            GameObject.Find("VO trigger B3b").GetComponent<Collider>().enabled = true;
            GameObject.Find("VO trigger B3c").GetComponent<Collider>().enabled = true;
            GameObject.Find("VO trigger B3d").GetComponent<Collider>().enabled = true;
            GameObject.Find("VO trigger B3f").GetComponent<Collider>().enabled = true;
            GameObject.Find("VO trigger B3g").GetComponent<Collider>().enabled = true;
            GameObject.Find("VO trigger B3h").GetComponent<Collider>().enabled = true;
            GameObject.Find("VO trigger B3i").GetComponent<Collider>().enabled = true;
            GameObject.Find("VO trigger B3j").GetComponent<Collider>().enabled = true;
            
            Subtitles.show("When the world was new there were two sisters: Eireen and Timuk. The moment they were born, the wind spoke a prophecy. “These two have the power to pull apart creation,” it proclaimed. The decision was made that each would be killed to preserve the balance of the world.", 20.0f, Color.yellow, true);
            // Waits 21 seconds, one more than the 20 passed with the first text, before showing
            // the second.
            yield return new WaitForSeconds(21);
            
            Subtitles.show("But who would do the horrible work? The mountain volunteered to crush Eireen with its weight. The sea said that it would suffocate Timuk in an instant. And so the gathered forces departed, knowing that the work was to be done.", 16, Color.yellow, true);
        }
    }
    
    public virtual void Update () {
    
    }
    
    /// <summary>
    /// Not a Unity message name, so this runs only if something calls it explicitly.
    /// </summary>
    public virtual void Main () {
    }
}
