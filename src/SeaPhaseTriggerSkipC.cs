using UnityEngine;
using System.Collections;

[System.Serializable]
public class SeaPhaseTriggerSkipC : MonoBehaviour
{
  public AudioClip Sound ;
  private bool hasPlayed  =  false;
  public void  Start (){}
  public IEnumerator  OnTriggerEnter (){
      if( ! hasPlayed)
      {
      	// A missing AudioSource makes this throw before the flag is set, so the sequence is
      	// retried on the next entry.
      	this.GetComponent< AudioSource >().Play();
      	// Raised before any lookup or wait, so a second entry during the pause, or after a lookup
      	// fails, does nothing.
      	hasPlayed = true;
        // Find returns null for a missing or inactive object; the chained GetComponent then throws
        // and the coroutine stops before the subtitles.
        GameObject.Find("VO trigger B5a").GetComponent<Collider>().enabled = false;
        GameObject.Find("VO trigger B5b").GetComponent<Collider>().enabled = false;
        GameObject.Find("VO trigger B5d").GetComponent<Collider>().enabled = false;
        GameObject.Find("VO trigger B5e").GetComponent<Collider>().enabled = false;
        GameObject.Find("VO trigger B5f").GetComponent<Collider>().enabled = false;
        GameObject.Find("VO trigger B5g").GetComponent<Collider>().enabled = false;
        GameObject.Find("VO trigger B5h").GetComponent<Collider>().enabled = false;
        GameObject.Find("VO trigger B5i").GetComponent<Collider>().enabled = false;
        GameObject.Find("VO trigger B5j").GetComponent<Collider>().enabled = false;
        
        GameObject.Find("VO trigger B6a").GetComponent<Collider>().enabled = true;
        GameObject.Find("VO trigger B6b").GetComponent<Collider>().enabled = true;
        GameObject.Find("VO trigger B6d").GetComponent<Collider>().enabled = true;
        GameObject.Find("VO trigger B6e").GetComponent<Collider>().enabled = true;
        GameObject.Find("VO trigger B6f").GetComponent<Collider>().enabled = true;
        GameObject.Find("VO trigger B6g").GetComponent<Collider>().enabled = true;
        GameObject.Find("VO trigger B6h").GetComponent<Collider>().enabled = true;
        GameObject.Find("VO trigger B6i").GetComponent<Collider>().enabled = true;
        GameObject.Find("VO trigger B6j").GetComponent<Collider>().enabled = true;
        
      	Subtitles .show ("The mountain refused to speak to her, so Eireen carried the Timuk’s body to the sea. It wept. Storms ravaged the world, reaching the peak of the mountain, and eventually it told Eireen that its wish was to become something new.",17f,Color .yellow,true);
      	// Scaled seconds: 18, one more than the 17 passed with the first line.
      	yield return new WaitForSeconds(18);
      	Subtitles .show ("Timuk’s body had changed already, and so the sea took her in. Her body seeped red. The sea changed shape. And so when the sun shone on it, it reflected black. When it barraged the mountain, it took pieces away.",19f,Color .yellow,true);
      }
  }
  public void  Update (){}
}
