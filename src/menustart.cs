/*
 * Menu actions: LoadLevelStart opens the marginalia forest final scene by name, and QuitGame
 * closes the application.
 */
using UnityEngine;

[System.Serializable]
public class menustart : MonoBehaviour
{
	public void Start()
	{

	}
	
	public void LoadLevelStart()
	{
	Application.LoadLevel("marginalia forest final");
	}
	
	public void QuitGame()
	{
	Application.Quit();
	}

	public void Update()
	{

	}
	
	public void Main () 
	{
	   
	}
}
