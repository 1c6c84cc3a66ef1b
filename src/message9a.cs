/*
 * Shows a fixed passage of text on screen for a set time whenever something enters this object's
 * trigger. OnTriggerEnter runs as a coroutine that raises displayMessage, and OnGUI draws the
 * label on every GUI pass while that flag is true. The constructor supplies the passage and a
 * 52-second display time, though serialized inspector values may replace them.
 */
using UnityEngine;
using System.Collections;
 
[System.Serializable]
public class message9a : MonoBehaviour {
	
	public string message;
	public bool displayMessage;
	public float displayTime;
	int entries;
	
	
	public message9a () {
		message = "The Kestler’s barn blew down sometime during the record-setting storms of 1816, but no one knows when the cabin burned. A hunter named John Rambeau entered the clearing in the Fall of 1820 to find a rotting foundation and a scorched ruin. There was no sign of Eileen Kestler. He picked through the wreckage and found nothing: no clothing, no possessions, nothing of value. There was only a clean, burned void in the middle of an empty field. Eric noted that Rambeau’s journal, housed in the Hallerine University library, contained a short account of his journey. The hunter wrote that he 'felt as if someone was peering at him from the surrounding hills and had the urge to leave as fast as possible.' A marginal note from Eric explained that this is the last entry in Rambeau’s journal.";
		displayTime = 52.0f;
		}
	
	public IEnumerator OnTriggerEnter() {
		displayMessage = true;
		// Each entry starts its own timer; only the latest entry's timer hides the text.
		int entry = ++entries;
		yield return new WaitForSeconds(displayTime);
		if (entry == entries)
			displayMessage = false;
		}
	
	public void OnGUI() {
	    // The label is 1000 pixels wide, centred horizontally, with its top at 85% of screen
	    // height; on a 1920x1080 screen it spans x 460 to 1460 from y 918.
	    if (displayMessage)
		GUI.Label(new Rect(Screen.width * 0.5f- 500f, 
		    Screen.height * 0.85f, 1000f, 2000f), message);
	}
	
	public void Main () 
	{
	}
}
