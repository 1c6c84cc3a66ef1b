/*
 * Plays a voice-over once, on the first entry into this object's trigger, and then switches off
 * nine colliders named "VO trigger B1…" and switches on nine named "VO trigger B2…". The "f"
 * entries of both sets are not touched. One subtitle is then shown. The B2 names enabled here are
 * the same names the CreationProphecies triggers disable.
 */
using UnityEngine;

[System.Serializable]
public class ParableVoTriggerOne : MonoBehaviour {
    
    public AudioClip Sound;
    /// <summary>
    /// Set on the first entry, so every later entry is ignored.
    /// </summary>
    private bool hasPlayed = false;

    public virtual void Start () {
    
    }
    
    /// <summary>
    /// A plain method rather than a coroutine, since nothing here waits.
    /// </summary>
    public virtual void OnTriggerEnter () {
        if (!hasPlayed) {
            GetComponent<AudioSource>().Play();
            hasPlayed = true;
            
            // Each Find must match an active object that has a Collider. A miss throws here with
            // hasPlayed already set, so this trigger never retries the rest.
            GameObject.Find("VO trigger B1a").GetComponent<Collider>().enabled = false;
            GameObject.Find("VO trigger B1b").GetComponent<Collider>().enabled = false;
            GameObject.Find("VO trigger B1c").GetComponent<Collider>().enabled = false;
            GameObject.Find("VO trigger B1d").GetComponent<Collider>().enabled = false;
            GameObject.Find("VO trigger B1e").GetComponent<Collider>().enabled = false;
            GameObject.Find("VO trigger B1g").GetComponent<Collider>().enabled = false;
            GameObject.Find("VO trigger B1h").GetComponent<Collider>().enabled = false;
            GameObject.Find("VO trigger B1i").GetComponent<Collider>().enabled = false; 
            GameObject.Find("VO trigger B1j").GetComponent<Collider>().enabled = false;
            
            // No name here appears in the B1 block, so the order of the two blocks doesn't matter.
            GameObject.Find("VO trigger B2a").GetComponent<Collider>().enabled = true;
            GameObject.Find("VO trigger B2b").GetComponent<Collider>().enabled = true;
            GameObject.Find("VO trigger B2c").GetComponent<Collider>().enabled = true;
            GameObject.Find("VO trigger B2d").GetComponent<Collider>().enabled = true;
            GameObject.Find("VO trigger B2e").GetComponent<Collider>().enabled = true;
            GameObject.Find("VO trigger B2g").GetComponent<Collider>().enabled = true;
            GameObject.Find("VO trigger B2h").GetComponent<Collider>().enabled = true;
            GameObject.Find("VO trigger B2i").GetComponent<Collider>().enabled = true;
            GameObject.Find("VO trigger B2j").GetComponent<Collider>().enabled = true;
            
            Subtitles.show("Eric devoted more that ten pages to a cobbled-together story that he referred to as “the parable.” It was impossible for me to follow his references and sources, but it appeared to be an origin myth for a pan-European coven of witches that had disappeared before anyone even thought about settling Kestlebrook.", 23.0f, Color.yellow, true);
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
