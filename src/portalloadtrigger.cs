using UnityEngine;
using System.Collections;
   [System.Serializable]
public class portalloadtrigger : MonoBehaviour
{
  public void Start()
	{

	}
	
    public IEnumerator OnTriggerEnter()
    {
    // Every trigger entry starts another async load; there is no guard.
    AsyncOperation async = Application.LoadLevelAsync("marginalia hellscape");
      yield return async;
         Debug.Log("Loading complete");
    }
	
	public void Main () 
	{
	   
	}
}
