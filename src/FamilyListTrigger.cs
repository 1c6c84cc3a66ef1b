/*
 * On the first trigger entry, plays this object's AudioSource, disables the four R2 voice-trigger
 * colliders, and shows one long yellow subtitle for 47 seconds. No step waits, so OnTriggerEnter
 * is a plain method rather than a coroutine.
 */
using System;
using UnityEngine;
[Serializable]
public class FamilyListTrigger : MonoBehaviour {
    public AudioClip Sound;
    private bool hasPlayed;

    public virtual void Start () {}
    public virtual void OnTriggerEnter () {
        // The guard makes the handler fire once, even if another entry arrives before the R2
        // colliders are disabled.
        if (!hasPlayed) {
            GetComponent<AudioSource>().Play();
            hasPlayed = true;
            // A missing or inactive name makes Find return null and stops the handler here, before
            // the subtitle.
            GameObject.Find("VO trigger R2a").GetComponent<Collider>().enabled = false;
            GameObject.Find("VO trigger R2b").GetComponent<Collider>().enabled = false;
            GameObject.Find("VO trigger R2c").GetComponent<Collider>().enabled = false;
            GameObject.Find("VO trigger R2d").GetComponent<Collider>().enabled = false;
            // Each \n starts a new subtitle line, so the list shows one item per line for 47
            // seconds.
            Subtitles.show("One man, strong in the lord.\nOne woman, strong in her conviction.\nOne father, made brittle by age.\nThree sons, descending in order, ascendant in intelligence, bravery, skill.\nTwo daughters, equal in age, caring, brave, confident.\nOne dog, mangy, wary.\nTwo cows who low into the hills every night.\nBushels of grain.\nBags of seed.\nPans and sackcloth for clothes, for beds, for bargaining.\nOne moon, to watch over all.\nOne pack to guide the will of each.\nOne sovereign.\nOne betrayed.\nAll given,\nin time,\nand with great vigor\n", 47.0f, Color.yellow, true);
        }
    }

    public virtual void Update () {}
    public virtual void Main () {}
}
