/*
 * Assigns track1 to the attached AudioSource at start, then lowers that source's volume a little
 * every frame.
 */
using UnityEngine;

[System.Serializable]
public class AudioFade : MonoBehaviour
{
    public AudioClip track1;
    public float track1V;
    
    public AudioFade() {
        track1V = 1.0F;
    }
    
    public virtual void Start() {
        GetComponent<AudioSource>().clip = track1;
    }
    
    public virtual void Update() {
        // Volume falls by 0.1 per second, so starting from 1.0 it reaches zero after 10 seconds.
        // After that, track1V keeps going negative.
        track1V-=0.1F * Time.deltaTime;
        GetComponent<AudioSource>().volume = track1V;
    }
    
    public virtual void Main() {
    }
}
