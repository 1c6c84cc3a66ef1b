using UnityEngine;
using System.Collections;
   [System.Serializable]
public class portalloadtrigger : MonoBehaviour
{
  bool loading;

  public void Start()
	{

	}
	
    public IEnumerator OnTriggerEnter()
    {
    // An entry while the load is still running starts no second load.
    if (loading)
      yield break;
    loading = true;
    AsyncOperation async = Application.LoadLevelAsync("marginalia hellscape");
      yield return async;
    loading = false;
         Debug.Log("Loading complete");
    }
	
	public void Main () 
	{
	   
	}
}
