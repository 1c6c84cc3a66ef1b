/*
 * The first trigger entry plays this object's sound and loads scene index 2; Application.Quit
 * follows 120 seconds later only if this coroutine survives the load.
 */
using UnityEngine;
using System.Collections;
  [System.Serializable]
public class menuquit : MonoBehaviour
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
