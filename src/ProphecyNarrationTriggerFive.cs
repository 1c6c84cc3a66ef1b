/*
 * Plays a narration clip once when something enters this trigger. It then moves narration from the
 * B2 trigger group to the B3 group by turning their colliders off and on. Two subtitles follow,
 * the second one after a coroutine wait.
 */
using UnityEngine;
using System.Collections;

public class ProphecyNarrationTriggerFive : MonoBehaviour {
	public AudioClip Sound;
	/// <summary>
	/// Latched on the first entry, so everything in the handler runs at most once for each
	/// instance.
	/// </summary>
	private bool hasPlayed=false;
	void Start () {
	
	}
	
	/// <summary>
	/// Returning IEnumerator makes Unity run this trigger message as a coroutine, which the wait
	/// below needs.
	/// </summary>
	IEnumerator OnTriggerEnter () {
		if (hasPlayed==false){
			GetComponent<AudioSource>().Play();
			// Set before the wait, so an entry during the 21 seconds fails the check and does not
			// start a second run.
			hasPlayed=true;
			// Find sees only active objects. A missing name gives null, and GetComponent then
			// throws, so the later steps never run although hasPlayed is already true.
			GameObject.Find("VO trigger B2a").GetComponent<Collider>().enabled=false;
			GameObject.Find("VO trigger B2b").GetComponent<Collider>().enabled=false;
			GameObject.Find("VO trigger B2c").GetComponent<Collider>().enabled=false;
			GameObject.Find("VO trigger B2d").GetComponent<Collider>().enabled=false;
			GameObject.Find("VO trigger B2e").GetComponent<Collider>().enabled=false;
			GameObject.Find("VO trigger B2f").GetComponent<Collider>().enabled=false;
			GameObject.Find("VO trigger B2g").GetComponent<Collider>().enabled=false;
			GameObject.Find("VO trigger B2h").GetComponent<Collider>().enabled=false;
			GameObject.Find("VO trigger B2i").GetComponent<Collider>().enabled=false;
			// Letters a through i are enabled here, the same letters as were disabled in the B2
			// group.
			GameObject.Find("VO trigger B3a").GetComponent<Collider>().enabled=true;
			GameObject.Find("VO trigger B3b").GetComponent<Collider>().enabled=true;
			GameObject.Find("VO trigger B3c").GetComponent<Collider>().enabled=true;
			GameObject.Find("VO trigger B3d").GetComponent<Collider>().enabled=true;
			GameObject.Find("VO trigger B3e").GetComponent<Collider>().enabled=true;
			GameObject.Find("VO trigger B3f").GetComponent<Collider>().enabled=true;
			GameObject.Find("VO trigger B3g").GetComponent<Collider>().enabled=true;
			GameObject.Find("VO trigger B3h").GetComponent<Collider>().enabled=true;
			GameObject.Find("VO trigger B3i").GetComponent<Collider>().enabled=true;
			Subtitles.show("When the world was new there were two sisters: Eireen and Timuk. The moment they were born, the wind spoke a prophecy. “These two have the power to pull apart creation,” it proclaimed. The decision was made that each would be killed to preserve the balance of the world.",20,Color.yellow, true);
			// 21 is one more than the 20 passed with the first subtitle.
			yield return new WaitForSeconds(21);
			Subtitles.show("But who would do the horrible work? The mountain volunteered to crush Eireen with its weight. The sea said that it would suffocate Timuk in an instant. And so the gathered forces departed, knowing that the work was to be done.",16,Color.yellow,true);
		}
	}
	
	void Update () {
	
	}
		
}
