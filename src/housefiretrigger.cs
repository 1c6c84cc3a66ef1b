/*
 * On the first trigger entry, plays this object's AudioSource and loads scene index 2, then waits
 * 120 seconds and quits; the quit runs only if this object outlives the load.
 */
using UnityEngine;
using System.Collections;
  [System.Serializable]
public class housefiretrigger : MonoBehaviour
{
    public AudioClip Sound;
	bool hasPlayed;
	
	
	public void Start()
	{
	    
	}
    
    public IEnumerator OnTriggerEnter()
    {
        if (!hasPlayed)
	 {
	 GetComponent<AudioSource>().Play();
         hasPlayed = true;
Application.LoadLevel(2);
    yield return new WaitForSeconds(120);
	 Application.Quit();
        }
    }

	public void Update()
	{

	}
	
	public void Main () 
	{
	   
	}
}
