using UnityEngine;
using System.Collections;

[System.Serializable]
public class DeepFadeCueExceptB6b : MonoBehaviour {

	public AudioClip Sound;
	/*Has the sound played? The next line's only purpose is to return false when the game loads, acting as an on/off switch. */
	bool hasPlayed = false;
	// Use this for initialization
	public virtual void Start () {
	
	}

	/// <summary>
	/// Unity treats this IEnumerator as a coroutine, so the yield below delays only this cue.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter () {
		if (hasPlayed == false) {
			GetComponent<AudioSource>().Play(); 
			// Once true, the check above stops any later entry from replaying the cue, even during
			// the wait.
			hasPlayed = true;
			// Each lookup must find an active object with a Collider. A null from GameObject.Find
			// throws here and skips both subtitles.
			GameObject.Find ("VO trigger B6a").GetComponent<Collider>().enabled = false;
			GameObject.Find ("VO trigger B6c").GetComponent<Collider>().enabled = false;
			GameObject.Find ("VO trigger B6d").GetComponent<Collider>().enabled = false;
			GameObject.Find ("VO trigger B6e").GetComponent<Collider>().enabled = false;
			GameObject.Find ("VO trigger B6f").GetComponent<Collider>().enabled = false;
			GameObject.Find ("VO trigger B6g").GetComponent<Collider>().enabled = false;
			GameObject.Find ("VO trigger B6h").GetComponent<Collider>().enabled = false;
			GameObject.Find ("VO trigger B6i").GetComponent<Collider>().enabled = false;
			GameObject.Find ("VO trigger B6j").GetComponent<Collider>().enabled = false;

			Subtitles.show("Eireen faded away, like everything does, and the sea took what it could. Eventually the shape of things changed and returned to normal, but Timuk stayed down in the deep. No light could reach her. Dead and afraid, she lingered there, leaking and changing with the tide. ", 23, Color.yellow, true);	

			yield return new WaitForSeconds(26.5f);

			// Appears 26.5 seconds after the first subtitle.
			Subtitles.show("Eric was fascinated with this story, but I can’t discern the meaning. It was inextricable from Kestlebrook in his notes. It framed it all. It was like he could see the future. I have faded away and he is there, somewhere, underneath what anyone can see.", 21, Color.yellow, true);
		}
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
	public virtual void Main () {}
}
