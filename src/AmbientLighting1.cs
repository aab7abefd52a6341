/*
 * Clicking this object sets the scene's ambient intensity to 0.355, turns LightA off and turns
 * DarkA on.
 */
using UnityEngine;

[System.Serializable]
public class AmbientLighting1 : MonoBehaviour
{
    [System.NonSerialized]
    public static float ambientIntensity = 0.355F;
    public GameObject LightA;
    public GameObject DarkA;
    
    public virtual void OnMouseDown() {
        RenderSettings.ambientIntensity = ambientIntensity;
        LightA.SetActive(false);
        DarkA.SetActive(true);
    }
    
    public virtual void Main() {
    }
}
