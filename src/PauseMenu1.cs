/*
 * Opens the pause menu on click and darkens the scene: it sets the global ambient intensity to the
 * shared static value, turns off the flashlight light and lighting objects, and hides the
 * joysticks and pause button.
 */
using UnityEngine;

[System.Serializable]
public class PauseMenu1 : MonoBehaviour
{
    /// <summary>
    /// Static and non-serialized, so every instance shares one value and it is not set in the
    /// Inspector.
    /// </summary>
    [System.NonSerialized]
    public static float ambientIntensity = 0.262f;
    public GameObject PauseButton;
    public Light flashLightObject;
    public UnityEngine.UI.Image JoyS1;
    public UnityEngine.UI.Image JoyS2;
    public UnityEngine.UI.Image JoyS3;
    public UnityEngine.UI.Image JoyS4;
    public GameObject Flashlight1;
    public GameObject Flashlight2;
    public GameObject AmbientLight1;
    public GameObject AmbientLight2;
    public GameObject PauseMenu;

    public virtual void OnMouseDown()
    {
        RenderSettings.ambientIntensity = ambientIntensity;
		flashLightObject.enabled = false;
		JoyS1.enabled = false;
		JoyS2.enabled = false;
		JoyS3.enabled = false;
		JoyS4.enabled = false;
		PauseButton.SetActive(false);
		Flashlight1.SetActive(false);
		Flashlight2.SetActive(false);
		AmbientLight1.SetActive(false);
		AmbientLight2.SetActive(false);
		PauseMenu.SetActive(true);
    }

    public virtual void Main() { }
}
