/*
 * Spins the object about world Z at 10 degrees per second.
 */
using UnityEngine;

[System.Serializable]
public class ZSpinner : MonoBehaviour
{
public void Start () {

}

public void Update () {
transform.Rotate(0,0,Time.deltaTime*10,Space.World);
}

public void Main () {

}
}
