/*
 * On each trigger entry, moves TeleportTarget to a fixed world position and raises this object's
 * AudioSource volume to full.
 */
using UnityEngine;

[System.Serializable]
public class checkpoint1 : MonoBehaviour
{
public GameObject TeleportTarget;
public void Start () {
}


public void OnTriggerEnter(){
TeleportTarget.transform.position = new Vector3(-115,268,430);
GetComponent<AudioSource>().volume = 1;
}


public void Main () {
TeleportTarget = GameObject.Find("TeleportTarget");
}
}
