/*
 * Spins the object about world Y at 10 degrees per second.
 */
using UnityEngine;

[System.Serializable]
public class YSpinner : MonoBehaviour
{

public void Start () {

}

public void Update () {
transform.Rotate(0,Time.deltaTime*10,0,Space.World);
}

public void Main () {
}
}
