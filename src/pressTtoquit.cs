/*
 * Locks the cursor every frame and quits the application while Escape is held.
 */
using UnityEngine;

[System.Serializable]
public class pressTtoquit : MonoBehaviour
{
	public void Start()
	{
	    Screen.lockCursor = true;
	}

	public void Update()
	{
 Screen.lockCursor = true;
		if(Input.GetKey("escape"))
	
	Application.Quit();
	}

	public void Main () 
	{
	}
}
