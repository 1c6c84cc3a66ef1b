/*
 * Runs the scripted ending once, when any collider enters this trigger. A single coroutine plays
 * the AudioSource, turns off the four endtrigger colliders, then cuts back and forth between the
 * "camera end" camera and the player's FPSCamera and WeaponCamera pair. Between cuts it turns on
 * the REDHOUSE renderers one by one, reddens the fire light, moves the teleport target and raises
 * a particle emission rate. It finally loads level 1 and later quits. All timing comes from the
 * chained waits, so inserting or changing one shifts every step after it.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class EndSequenceController : MonoBehaviour {
    /// <summary>
    /// Main assigns this from the AdvancedPlayer object, but Main is not a Unity message. Unless
    /// something calls Main, the Inspector value is used. A null target stops the coroutine at the
    /// teleport step.
    /// </summary>
    public GameObject TeleportTarget;
    public AudioClip Sound;
    private bool hasPlayed;

    public virtual void Start () {}
    /// <summary>
    /// Cumulative times from entry: cuts at 1, 8, 16, 21 and 31 seconds. A flicker runs from 31 to
    /// 34 seconds, the teleport happens at 39, REDHOUSE5 appears at 47, the spikes at 78, the final
    /// cut at 88, the level load at 92 and the quit at 220.
    /// </summary>
    public virtual IEnumerator OnTriggerEnter () {
        if (!hasPlayed) {
            GetComponent<AudioSource>().Play();
            // hasPlayed and the collider shutdown together keep every endtrigger from starting a
            // second overlapping run.
            hasPlayed = true;
            // Find works on active objects by name. A missing name gives null and halts the
            // sequence at that line.
            GameObject.Find("endtrigger1a").GetComponent<Collider>().enabled = false;
            GameObject.Find("endtrigger1b").GetComponent<Collider>().enabled = false;
            GameObject.Find("endtrigger1c").GetComponent<Collider>().enabled = false;
            GameObject.Find("endtrigger1d").GetComponent<Collider>().enabled = false;
            yield return new WaitForSeconds(1);
            // Each cut enables one side and disables the other, so either "camera end" or the
            // player camera pair renders, never both. All three changes happen in the same frame,
            // so their order within a cut does not show.
            GameObject.Find("camera end").GetComponent<Camera>().enabled = true;
            GameObject.Find("FPSCamera").GetComponent<Camera>().enabled = false;
            GameObject.Find("WeaponCamera").GetComponent<Camera>().enabled = false;
            yield return new WaitForSeconds(3);
            GameObject.Find("FPSCamera").GetComponent<Camera>().enabled = true;
            GameObject.Find("WeaponCamera").GetComponent<Camera>().enabled = true;
            GameObject.Find("camera end").GetComponent<Camera>().enabled = false;
            yield return new WaitForSeconds(4);
            // The light turns red while the end camera is already shown and stays red for the rest
            // of the sequence.
            GameObject.Find("firelight").GetComponent<Light>().color = Color.red;
            // Each REDHOUSE renderer is switched on just before a cut to "camera end". REDHOUSE1
            // is the exception, being enabled on the same step as that cut.
            GameObject.Find("REDHOUSE1").GetComponent<Renderer>().enabled = true;
            GameObject.Find("camera end").GetComponent<Camera>().enabled = true;
            GameObject.Find("FPSCamera").GetComponent<Camera>().enabled = false;
            GameObject.Find("WeaponCamera").GetComponent<Camera>().enabled = false;
            yield return new WaitForSeconds(3);
            GameObject.Find("FPSCamera").GetComponent<Camera>().enabled = true;
            GameObject.Find("WeaponCamera").GetComponent<Camera>().enabled = true;
            GameObject.Find("camera end").GetComponent<Camera>().enabled = false;
            yield return new WaitForSeconds(5);
            GameObject.Find("REDHOUSE2").GetComponent<Renderer>().enabled = true;
            GameObject.Find("camera end").GetComponent<Camera>().enabled = true;
            GameObject.Find("FPSCamera").GetComponent<Camera>().enabled = false;
            GameObject.Find("WeaponCamera").GetComponent<Camera>().enabled = false;
            yield return new WaitForSeconds(1);
            GameObject.Find("FPSCamera").GetComponent<Camera>().enabled = true;
            GameObject.Find("WeaponCamera").GetComponent<Camera>().enabled = true;
            GameObject.Find("camera end").GetComponent<Camera>().enabled = false;
            yield return new WaitForSeconds(4);
            GameObject.Find("REDHOUSE3").GetComponent<Renderer>().enabled = true;
            GameObject.Find("FPSCamera").GetComponent<Camera>().enabled = false;
            GameObject.Find("WeaponCamera").GetComponent<Camera>().enabled = false;
            GameObject.Find("camera end").GetComponent<Camera>().enabled = true;
            yield return new WaitForSeconds(2);
            GameObject.Find("FPSCamera").GetComponent<Camera>().enabled = true;
            GameObject.Find("WeaponCamera").GetComponent<Camera>().enabled = true;
            GameObject.Find("camera end").GetComponent<Camera>().enabled = false;
            // After 8 seconds on the player view, the next six steps alternate every 0.25 seconds.
            // This makes a flicker from 31.0 to 32.5 seconds, and REDHOUSE4 appears at 32.0.
            yield return new WaitForSeconds(8);
            GameObject.Find("FPSCamera").GetComponent<Camera>().enabled = false;
            GameObject.Find("WeaponCamera").GetComponent<Camera>().enabled = false;
            GameObject.Find("camera end").GetComponent<Camera>().enabled = true;
            yield return new WaitForSeconds(0.25f);
            GameObject.Find("FPSCamera").GetComponent<Camera>().enabled = true;
            GameObject.Find("WeaponCamera").GetComponent<Camera>().enabled = true;
            GameObject.Find("camera end").GetComponent<Camera>().enabled = false;
            yield return new WaitForSeconds(0.25f);
            GameObject.Find("FPSCamera").GetComponent<Camera>().enabled = false;
            GameObject.Find("WeaponCamera").GetComponent<Camera>().enabled = false;
            GameObject.Find("camera end").GetComponent<Camera>().enabled = true;
            yield return new WaitForSeconds(0.25f);
            GameObject.Find("FPSCamera").GetComponent<Camera>().enabled = true;
            GameObject.Find("WeaponCamera").GetComponent<Camera>().enabled = true;
            GameObject.Find("camera end").GetComponent<Camera>().enabled = false;
            yield return new WaitForSeconds(0.25f);
            GameObject.Find("REDHOUSE4").GetComponent<Renderer>().enabled = true;
            GameObject.Find("FPSCamera").GetComponent<Camera>().enabled = false;
            GameObject.Find("WeaponCamera").GetComponent<Camera>().enabled = false;
            GameObject.Find("camera end").GetComponent<Camera>().enabled = true;
            yield return new WaitForSeconds(0.25f);
            GameObject.Find("FPSCamera").GetComponent<Camera>().enabled = true;
            GameObject.Find("WeaponCamera").GetComponent<Camera>().enabled = true;
            GameObject.Find("camera end").GetComponent<Camera>().enabled = false;
            yield return new WaitForSeconds(0.25f);
            GameObject.Find("FPSCamera").GetComponent<Camera>().enabled = false;
            GameObject.Find("WeaponCamera").GetComponent<Camera>().enabled = false;
            GameObject.Find("camera end").GetComponent<Camera>().enabled = true;
            // The 1.5-second hold on "camera end" ends the flicker at 34 seconds.
            yield return new WaitForSeconds(1.5f);
            GameObject.Find("FPSCamera").GetComponent<Camera>().enabled = true;
            GameObject.Find("WeaponCamera").GetComponent<Camera>().enabled = true;
            GameObject.Find("camera end").GetComponent<Camera>().enabled = false;
            yield return new WaitForSeconds(5);
            GameObject.Find("FPSCamera").GetComponent<Camera>().enabled = false;
            GameObject.Find("WeaponCamera").GetComponent<Camera>().enabled = false;
            GameObject.Find("camera end").GetComponent<Camera>().enabled = true;
            // The position is set while the player cameras are off, and it stays that way for the
            // 3 seconds until they return.
            TeleportTarget.transform.position = new Vector3(1028, -39, 1134);
            yield return new WaitForSeconds(3);
            GameObject.Find("FPSCamera").GetComponent<Camera>().enabled = true;
            GameObject.Find("WeaponCamera").GetComponent<Camera>().enabled = true;
            GameObject.Find("camera end").GetComponent<Camera>().enabled = false;
            yield return new WaitForSeconds(5);
            GameObject.Find("REDHOUSE5").GetComponent<Renderer>().enabled = true;
            GameObject.Find("FPSCamera").GetComponent<Camera>().enabled = false;
            GameObject.Find("WeaponCamera").GetComponent<Camera>().enabled = false;
            GameObject.Find("camera end").GetComponent<Camera>().enabled = true;
            yield return new WaitForSeconds(3);
            GameObject.Find("FPSCamera").GetComponent<Camera>().enabled = true;
            GameObject.Find("WeaponCamera").GetComponent<Camera>().enabled = true;
            GameObject.Find("camera end").GetComponent<Camera>().enabled = false;
            // This 28-second stretch on the player view, from 50 to 78 seconds, is the longest gap
            // before the spikes.
            yield return new WaitForSeconds(28);
            // A rate of 1000 particles per second replaces whatever rate the REDSPIKES system had.
            // Nothing here resets it.
            GameObject.Find("REDSPIKES").GetComponent<ParticleSystem>().emissionRate = 1000;
            yield return new WaitForSeconds(10);
            GameObject.Find("FPSCamera").GetComponent<Camera>().enabled = false;
            GameObject.Find("WeaponCamera").GetComponent<Camera>().enabled = false;
            GameObject.Find("camera end").GetComponent<Camera>().enabled = true;
            yield return new WaitForSeconds(4);
            // Level 1 means build index 1 in the build settings.
            Application.LoadLevel(1);
            // Quit runs only if this component survives the level load, since a coroutine ends
            // when its object is destroyed.
            yield return new WaitForSeconds(128);
            Application.Quit();
        }
    }

    public virtual void Update () {}
    /// <summary>
    /// Main fills TeleportTarget only when called. Unity does not call it on its own.
    /// </summary>
    public virtual void Main () { TeleportTarget = GameObject.Find("AdvancedPlayer"); }
}
