/*
 * Keeps two portal objects hidden and dark until something first enters this object's trigger,
 * then reveals them. Start turns off each portal's collider and renderer, sets both altar lights
 * to zero intensity and mutes the AudioSource on the object found by that name. The first trigger
 * entry plays this object's own AudioSource and reverses all of that, setting the lights to 2 and
 * 8 and the volume to 1.
 */
using UnityEngine;

[System.Serializable]
public class FinalPortalController : MonoBehaviour
{
	public AudioClip Sound;
	bool hasPlayed;
	
	public void Start()
	
	{
	
	   GameObject.Find("FINAL PORTAL 1").GetComponent<Collider>().enabled = false;
	   GameObject.Find("FINAL PORTAL 1").GetComponent<Renderer>().enabled = false;
	   GameObject.Find("FINAL PORTAL 2").GetComponent<Collider>().enabled = false;
	   GameObject.Find("FINAL PORTAL 2").GetComponent<Renderer>().enabled = false;

	   GameObject.Find("Final Altar Light 1").GetComponent<Light>().intensity = 0;

	   GameObject.Find("Final Altar Light 2").GetComponent<Light>().intensity = 0;

	   GameObject.Find("hellnoize").GetComponent<AudioSource>().volume = 0;
}	
 public void OnTriggerEnter()
    {
        // hasPlayed is never reset, so every later entry changes nothing.
        if (!hasPlayed)
 {
     GetComponent<AudioSource>().Play();
         hasPlayed = true;

         GameObject.Find("FINAL PORTAL 1").GetComponent<Collider>().enabled = true;
         GameObject.Find("FINAL PORTAL 1").GetComponent<Renderer>().enabled = true;
         GameObject.Find("FINAL PORTAL 2").GetComponent<Collider>().enabled = true;
         GameObject.Find("FINAL PORTAL 2").GetComponent<Renderer>().enabled = true;

         GameObject.Find("Final Altar Light 1").GetComponent<Light>().intensity = 2;

         GameObject.Find("Final Altar Light 2").GetComponent<Light>().intensity = 8;
    
         GameObject.Find("hellnoize").GetComponent<AudioSource>().volume = 1;

        }
    }
  
	public void Update()
	{

	}
	
	public void Main () 
	{
	   
	}
}
