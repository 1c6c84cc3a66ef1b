using UnityEngine;
using System.Collections;

[System.Serializable]
public class SunPhaseTriggerSkipF : MonoBehaviour
{
  public AudioClip Sound ;
  private bool hasPlayed  =  false;
  public void  Start (){}
  public IEnumerator  OnTriggerEnter (){
      if( ! hasPlayed)
      {
      	// A missing AudioSource makes this throw while the flag is still false, so a later entry
      	// repeats everything.
      	this.GetComponent< AudioSource >().Play();
      	// Set before the lookups and the wait, so re-entering during the pause or after a lookup
      	// fails changes nothing.
      	hasPlayed = true;
        // Each name must match an active GameObject with a Collider; otherwise the chained call
        // throws, and the remaining toggles and both subtitles are skipped.
        GameObject.Find("VO trigger B4a").GetComponent<Collider>().enabled = false;
        GameObject.Find("VO trigger B4b").GetComponent<Collider>().enabled = false;
        GameObject.Find("VO trigger B4c").GetComponent<Collider>().enabled = false;
        GameObject.Find("VO trigger B4d").GetComponent<Collider>().enabled = false;
        GameObject.Find("VO trigger B4e").GetComponent<Collider>().enabled = false;
        GameObject.Find("VO trigger B4g").GetComponent<Collider>().enabled = false;
        GameObject.Find("VO trigger B4h").GetComponent<Collider>().enabled = false;
        GameObject.Find("VO trigger B4i").GetComponent<Collider>().enabled = false;
        GameObject.Find("VO trigger B4j").GetComponent<Collider>().enabled = false;
        
        GameObject.Find("VO trigger B5a").GetComponent<Collider>().enabled = true;
        GameObject.Find("VO trigger B5b").GetComponent<Collider>().enabled = true;
        GameObject.Find("VO trigger B5c").GetComponent<Collider>().enabled = true;
        GameObject.Find("VO trigger B5d").GetComponent<Collider>().enabled = true;
        GameObject.Find("VO trigger B5e").GetComponent<Collider>().enabled = true;
        GameObject.Find("VO trigger B5g").GetComponent<Collider>().enabled = true;
        GameObject.Find("VO trigger B5h").GetComponent<Collider>().enabled = true;
        GameObject.Find("VO trigger B5i").GetComponent<Collider>().enabled = true;
        GameObject.Find("VO trigger B5j").GetComponent<Collider>().enabled = true;
        
      	Subtitles .show ("Nothing in the world is hidden from the sun. When Eireen emerged from the shadow of the mountain, the sun knew. When Timuk was dredged from the depths, the sun knew. The sun watched their plotting and waited for the moment when its action would be the most useful.",19f,Color .yellow,true);
      	// WaitForSeconds uses scaled time; 20 is one more than the 19 given with the first line,
      	// and the second line gets 23.
      	yield return new WaitForSeconds(20);
      	Subtitles .show ("As Timuk crossed out from under the shade of a tree, the sun shouted out into the world. A searing beam pierced the young woman. She fell to the ground, dead. Having done the deed that the sea could not, the sun retreated from the sisters. Eireen was left to mourn alone.",23f,Color .yellow,true);
      }
  }
  public void  Update (){}
}
