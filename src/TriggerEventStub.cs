/*
 * Declares only empty Unity message handlers, so attaching it changes no behaviour.
 */
using System;
using UnityEngine;
[Serializable]
public class TriggerEventStub : MonoBehaviour {
    public virtual void Start () {}
    public virtual void OnTriggerEnter () {}
    public virtual void OnTriggerExit () {}
    public virtual void Update () {}
    public virtual void Main () {}
}
