/*
 * Loads the main menu forest purple scene 30.5 seconds after Start, or sooner when Escape is
 * pressed; Update re-locks the cursor every frame.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class pressescapetomenu : MonoBehaviour
{
	public IEnumerator Start()
	{
	yield return new WaitForSeconds(30.50f);
	Application.LoadLevel("main menu forest purple");
	}
	
	public void Update()
	{
          Screen.lockCursor = true;
	if(Input.GetKey("escape"))
	
	Application.LoadLevel("main menu forest purple");
	}

	public void Main () 
	{
	}
}
