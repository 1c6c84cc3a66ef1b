/*
 * Keeps the mouse cursor visible, setting it at start and every frame.
 */
using System;
using UnityEngine;
[Serializable]
public class MOUSE : MonoBehaviour {
    public virtual void Start () {
        Cursor.visible = true;
    }

    /// <summary>
    /// Setting it each frame undoes any other code that hides the cursor.
    /// </summary>
    public virtual void Update () {
        Cursor.visible = true;
    }

    public virtual void Main () {}
}
