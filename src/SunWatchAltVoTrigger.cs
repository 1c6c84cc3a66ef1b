/*
 * Runs as a coroutine the first time anything enters this trigger. It plays the attached
 * AudioSource, disables the B4 voice-over colliders and enables the B5 ones, then shows the first
 * narration subtitle. After a 20-second wait it shows the second. Letter b is left out of both
 * groups, so B4b and B5b are unchanged here.
 */
using UnityEngine;
using System.Collections;

public class SunWatchAltVoTrigger : MonoBehaviour {
	public AudioClip Sound;
	/// <summary>
	/// Assigned before the first yield. An entry during the 20-second wait therefore skips the
	/// body, and its coroutine ends at once instead of starting a second sequence.
	/// </summary>
	private bool hasPlayed;
	
	void Start (){
		}
	
	/// <summary>
	/// Because it returns IEnumerator, Unity starts it as a coroutine. Any collider entering
	/// counts, since there is no parameter to check.
	/// </summary>
	IEnumerator OnTriggerEnter (){
		if(!hasPlayed){
		GetComponent<AudioSource>().Play();
		hasPlayed = true;
		
		// A missing or inactive name makes Find return null and GetComponent throw. That ends the
		// coroutine before the subtitles or the wait.
		GameObject.Find("VO trigger B4a").GetComponent<Collider>().enabled = false;
		GameObject.Find("VO trigger B4c").GetComponent<Collider>().enabled = false;
		GameObject.Find("VO trigger B4d").GetComponent<Collider>().enabled = false;
		GameObject.Find("VO trigger B4e").GetComponent<Collider>().enabled = false;
		GameObject.Find("VO trigger B4f").GetComponent<Collider>().enabled = false;
		GameObject.Find("VO trigger B4g").GetComponent<Collider>().enabled = false;
		GameObject.Find("VO trigger B4h").GetComponent<Collider>().enabled = false;
		GameObject.Find("VO trigger B4i").GetComponent<Collider>().enabled = false;
		GameObject.Find("VO trigger B4j").GetComponent<Collider>().enabled = false;

		GameObject.Find("VO trigger B5a").GetComponent<Collider>().enabled = true;
		GameObject.Find("VO trigger B5c").GetComponent<Collider>().enabled = true;
		GameObject.Find("VO trigger B5d").GetComponent<Collider>().enabled = true;
		GameObject.Find("VO trigger B5e").GetComponent<Collider>().enabled = true;
		GameObject.Find("VO trigger B5f").GetComponent<Collider>().enabled = true;
		GameObject.Find("VO trigger B5g").GetComponent<Collider>().enabled = true;
		GameObject.Find("VO trigger B5h").GetComponent<Collider>().enabled = true;
		GameObject.Find("VO trigger B5i").GetComponent<Collider>().enabled = true;
		GameObject.Find("VO trigger B5j").GetComponent<Collider>().enabled = true;	
		
		Subtitles.show("Nothing in the world is hidden from the sun. When Eireen emerged from the shadow of the mountain, the sun knew. When Timuk was dredged from the depths, the sun knew. The sun watched their plotting and waited for the moment when its action would be the most useful.", 19, Color.yellow, true);

		// Waits in scaled game time, so Time.timeScale stretches or pauses it. The 20 is one more
		// than the 19 passed to the first subtitle call.
		yield return new WaitForSeconds(20);
		
		// Never shown if this GameObject is deactivated or destroyed during the wait, because
		// Unity stops its coroutines then.
		Subtitles.show("As Timuk crossed out from under the shade of a tree, the sun shouted out into the world. A searing beam pierced the young woman. She fell to the ground, dead. Having done the deed that the sea could not, the sun retreated from the sisters. Eireen was left to mourn alone.", 23, Color.yellow, true);
	}
		}
	
	void Update (){
		}
	
	void Main (){
		}
	}
