/*
 * Undoes NoEnemyPause on click: unpauses audio, sets the time scale back to 1, hides the pause
 * menu, and shows the pause button and the four joystick images again.
 */
using UnityEngine;

[System.Serializable]
public class NoEnemyResume : MonoBehaviour
{
    public GameObject PauseButton;
    public UnityEngine.UI.Image JoyS1;
    public UnityEngine.UI.Image JoyS2;
    public UnityEngine.UI.Image JoyS3;
    public UnityEngine.UI.Image JoyS4;
    public GameObject PauseMenu;

    public virtual void OnMouseDown()
    {
AudioListener.pause = false;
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
