using UnityEngine;

[System.Serializable]
public class FinalPortalController : MonoBehaviour
{
	public AudioClip Sound;
	bool hasPlayed;
	
	public void Start()
	
	{
	
	   // Start hides and disables both final portals, darkens the altar lights and mutes the
	   // hellnoize source so they stay inactive until this trigger fires; each object must exist
	   // by exact name or Find returns null.
	   var finalPortal = GameObject.Find("FINAL PORTAL 1").GetComponent<Collider>();
	     finalPortal.enabled = false;
	   var finalPortalmesh = GameObject.Find("FINAL PORTAL 1").GetComponent<Renderer>();
	     finalPortalmesh.enabled = false;
	   var finalPortal2 = GameObject.Find("FINAL PORTAL 2").GetComponent<Collider>();
	     finalPortal2.enabled = false;
	   var finalPortalmesh2 = GameObject.Find("FINAL PORTAL 2").GetComponent<Renderer>();
	     finalPortalmesh2.enabled = false;  

	    var finalLight1 = GameObject.Find("Final Altar Light 1").GetComponent<Light>();
	      finalLight1.intensity = 0;

	    var finalLight2 = GameObject.Find("Final Altar Light 2").GetComponent<Light>();
	      finalLight2.intensity = 0;

	    var finalshepherd = GameObject.Find("hellnoize").GetComponent<AudioSource>();
      finalshepherd.volume = 0;  	
}	
 /// <summary>
 /// The first trigger entry plays the chime and reverses Start: portals become enterable and
 /// visible, altar lights rise to 2 and 8, hellnoize to full volume.
 /// </summary>
 public void OnTriggerEnter()
    {
        // hasPlayed keeps later entries from replaying the sound or resetting the scene.
        if (!hasPlayed)
 {
     GetComponent<AudioSource>().Play();
         hasPlayed = true;

         var finalPortal = GameObject.Find("FINAL PORTAL 1").GetComponent<Collider>();
	     finalPortal.enabled = true;
	   var finalPortalmesh = GameObject.Find("FINAL PORTAL 1").GetComponent<Renderer>();
	     finalPortalmesh.enabled = true;
	   var finalPortal2 = GameObject.Find("FINAL PORTAL 2").GetComponent<Collider>();
	     finalPortal2.enabled = true;
	   var finalPortalmesh2 = GameObject.Find("FINAL PORTAL 2").GetComponent<Renderer>();
	     finalPortalmesh2.enabled = true;  

	   var finalLight = GameObject.Find("Final Altar Light 1").GetComponent<Light>();
	      finalLight.intensity = 2;

	    var finalLight2 = GameObject.Find("Final Altar Light 2").GetComponent<Light>();
	      finalLight2.intensity = 8;
    
     var finalshepherd2 = GameObject.Find("hellnoize").GetComponent<AudioSource>();
      finalshepherd2.volume = 1;   

        }
    }
  
	public void Update()
	{

	}
	
	public void Main () 
	{
	   
	}
}
