/*
 * Both handlers set Time.timeScale back to 1; QuitToMenu then loads scene index 0.
 */
using UnityEngine;

[System.Serializable]
public class menuresume : MonoBehaviour
{
	public void Start()
	{

	}
	
	public void ResumeLevel()
	{
	Time.timeScale =1;
	}
	
	public void QuitToMenu()
	{
	Time.timeScale =1;
	Application.LoadLevel(0);
	}

	public void Update()
	{

	}
	
	public void Main () 
	{
	   
	}
}
