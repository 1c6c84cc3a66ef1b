/*
 * Plays this object's AudioSource the first time anything enters its trigger; hasPlayed then
 * blocks every later entry.
 */
using UnityEngine;

[System.Serializable]
public class TriggerSoundOnce : MonoBehaviour
{
	public AudioClip Sound;
	bool hasPlayed;
	
	
	public void Start()
	{

	}
    
    public void OnTriggerEnter()
    {
        if (!hasPlayed)
 {
     GetComponent<AudioSource>().Play();
         hasPlayed = true;
        }
    }

	public void Update()
	{

	}
	
	public void Main () 
	{
	   
	}
}
