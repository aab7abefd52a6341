/*
 * On start, sets the game back to normal time speed and unpauses the audio listener.
 */
using UnityEngine;

[System.Serializable]
public class TimeScale1 : MonoBehaviour
{
    public virtual void Start() {
        Time.timeScale = 1;
        AudioListener.pause = false;
    }
    
    public virtual void Main() {
    }
}
