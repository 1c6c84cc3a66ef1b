/*
 * On the first entry into its trigger, it plays this object's AudioSource and swaps which
 * voice-over triggers can fire. It disables the B3 colliders and enables the B4 colliders, then
 * shows the narration through Subtitles.show. This version skips only the letter i in both groups,
 * so B3i and B4i keep their current state.
 */
using UnityEngine;

public class SisterBirthFinalVoTrigger : MonoBehaviour {
	public AudioClip Sound;
	/// <summary>
	/// Guards against replay. It is assigned before any Find, so even a failed lookup cannot make
	/// the sound and collider switch run twice.
	/// </summary>
	private bool hasPlayed;
	
	void Start (){
		}
	
	/// <summary>
	/// Unity calls this parameterless form for every collider that enters, with no filter on what
	/// entered.
	/// </summary>
	void OnTriggerEnter (){
		if(!hasPlayed){
		GetComponent<AudioSource>().Play();
		hasPlayed = true;

		// GameObject.Find walks the active scene by name on every call. A renamed or inactive
		// object yields null, and the following GetComponent throws.
		GameObject.Find("VO trigger B3a").GetComponent<Collider>().enabled = false;
		GameObject.Find("VO trigger B3b").GetComponent<Collider>().enabled = false;
		GameObject.Find("VO trigger B3c").GetComponent<Collider>().enabled = false;
		GameObject.Find("VO trigger B3d").GetComponent<Collider>().enabled = false;
		GameObject.Find("VO trigger B3e").GetComponent<Collider>().enabled = false;
		GameObject.Find("VO trigger B3f").GetComponent<Collider>().enabled = false;
		GameObject.Find("VO trigger B3g").GetComponent<Collider>().enabled = false;
		GameObject.Find("VO trigger B3h").GetComponent<Collider>().enabled = false;
		GameObject.Find("VO trigger B3j").GetComponent<Collider>().enabled = false;

		GameObject.Find("VO trigger B4a").GetComponent<Collider>().enabled = true;
		GameObject.Find("VO trigger B4b").GetComponent<Collider>().enabled = true;
		GameObject.Find("VO trigger B4c").GetComponent<Collider>().enabled = true;
		GameObject.Find("VO trigger B4d").GetComponent<Collider>().enabled = true;
		GameObject.Find("VO trigger B4e").GetComponent<Collider>().enabled = true;
		GameObject.Find("VO trigger B4f").GetComponent<Collider>().enabled = true;
		GameObject.Find("VO trigger B4g").GetComponent<Collider>().enabled = true;
		GameObject.Find("VO trigger B4h").GetComponent<Collider>().enabled = true;
		GameObject.Find("VO trigger B4j").GetComponent<Collider>().enabled = true;
		
		// Runs only when every lookup above succeeded.
		Subtitles.show("The birth of the sisters was also the birth of the lie. The mountain softened and the sea parted when they gazed upon their obligations. They raised them in secret for many years. When the sisters were of age, they were reunited in a delta. When they touched, they knew their destiny, and so they began to plot.", 24, Color.yellow, true);
	}
		}
	
	void Update (){
		}
	
	void Main (){
		}
	}
