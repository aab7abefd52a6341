/*
 * Closes the pause menu on click: sets the time scale to 1 and shows the pause button and the four
 * joystick images again.
 */
using UnityEngine;

[System.Serializable]
public class ResumeGame1 : MonoBehaviour
{
    public GameObject PauseButton;
    public GameObject Flashlight1;
    public GameObject Flashlight2;
    public UnityEngine.UI.Image JoyS1;
    public UnityEngine.UI.Image JoyS2;
    public UnityEngine.UI.Image JoyS3;
    public UnityEngine.UI.Image JoyS4;
    public GameObject AmbientLight1;
    public GameObject AmbientLight2;
    public GameObject PauseMenu;

    public virtual void OnMouseDown()
    {
        // A time scale of 1 is normal speed, and it is set whatever the value was before.
        Time.timeScale = 1;
		PauseMenu.SetActive(false);
		PauseButton.SetActive(true);
		JoyS1.enabled = true;
		JoyS2.enabled = true;
		JoyS3.enabled = true;
		JoyS4.enabled = true;
    }

    public virtual void Main() { }
}
