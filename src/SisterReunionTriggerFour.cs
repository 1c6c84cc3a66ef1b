/*
 * Plays a narration clip once when something enters this trigger. It then turns off the B3 trigger
 * colliders and turns on the B4 ones, so narration moves on to the next group. It finishes by
 * showing one subtitle.
 */
using UnityEngine;

public class SisterReunionTriggerFour : MonoBehaviour {
	public AudioClip Sound;
	/// <summary>
	/// Latched on the first entry, so later entries do nothing.
	/// </summary>
	private bool hasPlayed=false;
	void Start () {
	
	}
	
	void OnTriggerEnter () {
		if (hasPlayed==false){
			// Needs an AudioSource on this same object, because GetComponent returns null without
			// one and Play would then throw.
			GetComponent<AudioSource>().Play();
			hasPlayed=true;
			// Find sees only active objects by exact name. A missing one makes GetComponent throw,
			// which skips the remaining switches and the subtitle.
			GameObject.Find("VO trigger B3a").GetComponent<Collider>().enabled=false;
			GameObject.Find("VO trigger B3b").GetComponent<Collider>().enabled=false;
			GameObject.Find("VO trigger B3c").GetComponent<Collider>().enabled=false;
			GameObject.Find("VO trigger B3e").GetComponent<Collider>().enabled=false;
			GameObject.Find("VO trigger B3f").GetComponent<Collider>().enabled=false;
			GameObject.Find("VO trigger B3g").GetComponent<Collider>().enabled=false;
			GameObject.Find("VO trigger B3h").GetComponent<Collider>().enabled=false;
			GameObject.Find("VO trigger B3i").GetComponent<Collider>().enabled=false;
			GameObject.Find("VO trigger B3j").GetComponent<Collider>().enabled=false;
			// Letters a through c and e through j are switched in both groups, so the d objects
			// keep their current collider state.
			GameObject.Find("VO trigger B4a").GetComponent<Collider>().enabled=true;
			GameObject.Find("VO trigger B4b").GetComponent<Collider>().enabled=true;
			GameObject.Find("VO trigger B4c").GetComponent<Collider>().enabled=true;
			GameObject.Find("VO trigger B4e").GetComponent<Collider>().enabled=true;
			GameObject.Find("VO trigger B4f").GetComponent<Collider>().enabled=true;
			GameObject.Find("VO trigger B4g").GetComponent<Collider>().enabled=true;
			GameObject.Find("VO trigger B4h").GetComponent<Collider>().enabled=true;
			GameObject.Find("VO trigger B4i").GetComponent<Collider>().enabled=true;
			GameObject.Find("VO trigger B4j").GetComponent<Collider>().enabled=true;
			// This is the only subtitle, and nothing waits after it, so the handler can stay a
			// plain void method.
			Subtitles.show("The birth of the sisters was also the birth of the lie. The mountain softened and the sea parted when they gazed upon their obligations. They raised them in secret for many years. When the sisters were of age, they were reunited in a delta. When they touched, they knew their destiny, and so they began to plot.",24,Color.yellow, true);
		}
	}
	
	void Update () {
	
	}
}
