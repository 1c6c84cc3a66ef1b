/*
 * Asks Unity in Awake not to destroy this component's object when another scene loads.
 */
using UnityEngine;

[System.Serializable]
public class PersistentObject : MonoBehaviour
{
public void Start () {

}

public void Update () {

}

public void Awake () {
	DontDestroyOnLoad(this);
}

public void Main () {

}
}
