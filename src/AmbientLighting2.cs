/*
 * Clicking this object sets the scene's ambient intensity to 0.262, turns DarkA off and turns
 * LightA on.
 */
using UnityEngine;

[System.Serializable]
public class AmbientLighting2 : MonoBehaviour
{
    [System.NonSerialized]
    public static float ambientIntensity = 0.262F;
    public GameObject LightA;
    public GameObject DarkA;
    
    public virtual void OnMouseDown() {
        RenderSettings.ambientIntensity = ambientIntensity;
        DarkA.SetActive(false);
        LightA.SetActive(true);
    }
    
    public virtual void Main() {
    }
}
