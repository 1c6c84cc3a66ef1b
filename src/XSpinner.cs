/*
 * Spins the object about world X at 10 degrees per second.
 */
using UnityEngine;

[System.Serializable]
public class XSpinner : MonoBehaviour
{
public void Start () {

}

public void Update () {
transform.Rotate(Time.deltaTime*10,0,0,Space.World);
}

public void Main () {

}
}
