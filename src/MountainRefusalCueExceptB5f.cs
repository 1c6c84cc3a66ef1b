/*
 * Plays the attached AudioSource once, on first entry into this trigger. It then moves the active
 * set from B5 to B6: it disables the colliders of B5a to B5e and B5g to B5j, and enables those of
 * B6a to B6e and B6g to B6j. Both lists skip letter f, this cue's own letter. Two yellow subtitles
 * follow, separated by an 18 second wait. The hasPlayed flag is the only state and is never
 * cleared.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class MountainRefusalCueExceptB5f : MonoBehaviour {

	public AudioClip Sound;
	/*Has the sound played? The next line's only purpose is to return false when the game loads, acting as an on/off switch. */
	bool hasPlayed = false;
	// Use this for initialization
	public virtual void Start () {
	
	}

	/// <summary>
	/// As an IEnumerator, this message runs as a coroutine, which allows the timed yield without
	/// blocking the frame.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter () {
		if (hasPlayed == false) {
			GetComponent<AudioSource>().Play();
			// Raised before the collider changes, so repeat entries are ignored even if a later
			// line throws.
			hasPlayed = true;
			// Nine sibling B5 colliders are turned off. B5f's own collider stays on, which is why
			// the flag is needed. A missing or inactive name makes GameObject.Find return null and
			// ends the coroutine here.
			GameObject.Find ("VO trigger B5a").GetComponent<Collider>().enabled = false;
			GameObject.Find ("VO trigger B5b").GetComponent<Collider>().enabled = false;
			GameObject.Find ("VO trigger B5c").GetComponent<Collider>().enabled = false;
			GameObject.Find ("VO trigger B5d").GetComponent<Collider>().enabled = false;
			GameObject.Find ("VO trigger B5e").GetComponent<Collider>().enabled = false;
            GameObject.Find("VO trigger B5g").GetComponent<Collider>().enabled = false;
			GameObject.Find ("VO trigger B5h").GetComponent<Collider>().enabled = false;
			GameObject.Find ("VO trigger B5i").GetComponent<Collider>().enabled = false;
			GameObject.Find ("VO trigger B5j").GetComponent<Collider>().enabled = false;

			// Enables the next group. B6f is not set here, so it keeps whatever enabled state it
			// already had.
			GameObject.Find ("VO trigger B6a").GetComponent<Collider>().enabled = true;
			GameObject.Find ("VO trigger B6b").GetComponent<Collider>().enabled = true;
			GameObject.Find ("VO trigger B6c").GetComponent<Collider>().enabled = true;
			GameObject.Find ("VO trigger B6d").GetComponent<Collider>().enabled = true;
			GameObject.Find ("VO trigger B6e").GetComponent<Collider>().enabled = true;
			GameObject.Find ("VO trigger B6g").GetComponent<Collider>().enabled = true;
			GameObject.Find ("VO trigger B6h").GetComponent<Collider>().enabled = true;
			GameObject.Find ("VO trigger B6i").GetComponent<Collider>().enabled = true;
			GameObject.Find ("VO trigger B6j").GetComponent<Collider>().enabled = true;


			Subtitles.show("The mountain refused to speak to her, so Eireen carried the Timuk’s body to the sea. It wept. Storms ravaged the world, reaching the peak of the mountain, and eventually it told Eireen that its wish was to become something new.", 17, Color.yellow, true);	

			yield return new WaitForSeconds(18);

			// Second line, 18 seconds after the first.
			Subtitles.show("Timuk’s body had changed already, and so the sea took her in. Her body seeped red. The sea changed shape. And so when the sun shone on it, it reflected black. When it barraged the mountain, it took pieces away.", 19, Color.yellow, true);
		}
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
	public virtual void Main () {}
}
