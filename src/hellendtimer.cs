/*
 * Runs a timed ending sequence: after a 50-second wait it plays crack sounds and reveals ENDCRACK1
 * through ENDCRACK13 one by one, then loads the finalhell scene. Start is a coroutine, so Unity
 * resumes it after each wait. The ten AudioSource fields are filled from this object's own
 * AudioSource components in order, so the object needs at least ten of them or the array index
 * throws.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class hellendtimer : MonoBehaviour {
public AudioSource glasscrack1;
public AudioSource glasscrack2;
public AudioSource glasscrack3;
public AudioSource glasscrack4;
public AudioSource glasscrack5;
public AudioSource glasscrack6;
public AudioSource glasscrack7long;
public AudioSource glasscrack8;
public AudioSource glasscrack9;
public AudioSource glasscrack10long;

public IEnumerator Start () {
	Component[] aSources = GetComponents(typeof(AudioSource));
	
	 // The index follows the components' order on the object, so reordering them in the editor
	 // changes which sound plays at each crack.
	 glasscrack1 = aSources[0] as AudioSource;
	 glasscrack2 = aSources[1] as AudioSource;
	 glasscrack3 = aSources[2] as AudioSource;
	 glasscrack4 = aSources[3] as AudioSource;
	 glasscrack5 = aSources[4] as AudioSource;
	 glasscrack6 = aSources[5] as AudioSource;
	 glasscrack7long = aSources[6] as AudioSource;
	 glasscrack8 = aSources[7] as AudioSource;
	 glasscrack9 = aSources[8] as AudioSource;
	 glasscrack10long = aSources[9] as AudioSource;

 // Cumulative timing from Start: cracks at 50, 60, 80, 95 (image at 95.5), 125.5, 150.5, 152.5,
 // 156.5, 157.5, 161.5, 171.5, 173.5 and 175.5 seconds, when the scene loads.
 yield return new WaitForSeconds (50);
	glasscrack1.Play();
	GameObject.Find("ENDCRACK1").GetComponent<Renderer>().enabled = true;
 yield return new WaitForSeconds (10);
    glasscrack2.Play();
    GameObject.Find("ENDCRACK2").GetComponent<Renderer>().enabled = true;
	 yield return new WaitForSeconds (20);
	 glasscrack3.Play();
	 GameObject.Find("ENDCRACK3").GetComponent<Renderer>().enabled = true;
	    yield return new WaitForSeconds (15);
	glasscrack4.Play();
	    // The half-second gap lets the fourth sound lead its crack image.
	    yield return new WaitForSeconds (0.5f);
	    GameObject.Find("ENDCRACK4").GetComponent<Renderer>().enabled = true;
	    yield return new WaitForSeconds (30);
	glasscrack5.Play();
	GameObject.Find("ENDCRACK5").GetComponent<Renderer>().enabled = true;
	    yield return new WaitForSeconds (25);
	glasscrack6.Play();
	GameObject.Find("ENDCRACK6").GetComponent<Renderer>().enabled = true;
yield return new WaitForSeconds (2);
	glasscrack7long.Play();
	GameObject.Find("ENDCRACK7").GetComponent<Renderer>().enabled = true;
	    yield return new WaitForSeconds (4);
	glasscrack8.Play();
	GameObject.Find("ENDCRACK8").GetComponent<Renderer>().enabled = true;
	yield return new WaitForSeconds (1);
	glasscrack9.Play();
	GameObject.Find("ENDCRACK9").GetComponent<Renderer>().enabled = true;
	    yield return new WaitForSeconds (4);
	// ENDCRACK10 and ENDCRACK13 play glasscrack1 again, and ENDCRACK12 replays glasscrack7long.
	glasscrack1.Play();
	GameObject.Find("ENDCRACK10").GetComponent<Renderer>().enabled = true;
	
 yield return new WaitForSeconds (10);
	glasscrack10long.Play();
	GameObject.Find("ENDCRACK11").GetComponent<Renderer>().enabled = true;
	yield return new WaitForSeconds (2);
	glasscrack7long.Play();
	GameObject.Find("ENDCRACK12").GetComponent<Renderer>().enabled = true;
	    yield return new WaitForSeconds (2);
	glasscrack1.Play();
	GameObject.Find("ENDCRACK13").GetComponent<Renderer>().enabled = true;
Application.LoadLevel("finalhell");
}

public void Update () {
}

public void Main () {
}
}
