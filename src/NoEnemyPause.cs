/*
 * Pauses a scene with no enemies on click: stops audio and game time, hides the four joystick
 * images and the pause button, and shows the pause menu.
 */
using UnityEngine;

[System.Serializable]
public class NoEnemyPause : MonoBehaviour
{
    public GameObject PauseButton;
    public UnityEngine.UI.Image JoyS1;
    public UnityEngine.UI.Image JoyS2;
    public UnityEngine.UI.Image JoyS3;
    public UnityEngine.UI.Image JoyS4;
    public GameObject PauseMenu;

    public virtual void OnMouseDown()
    {
AudioListener.pause = true;
		Time.timeScale = 0;
		JoyS1.enabled = false;
		JoyS2.enabled = false;
		JoyS3.enabled = false;
		JoyS4.enabled = false;
		PauseButton.SetActive(false);
		PauseMenu.SetActive(true);
    }

    public virtual void Main() { }
}
