using UnityEngine;

/// <summary>
/// Holsters the gun: shows this button's own object and hides the draw button, shoot button,
/// crosshair and gun.
/// </summary>
[System.Serializable]
public class GunOFF : MonoBehaviour
{
    public GameObject OnButton;
    public GameObject OffButtonMe;
    public GameObject ShootButton;
    public GameObject Crosshair;
    public GameObject GunObject;

    public virtual void OnMouseDown()
    {
        // Relies on the other button object for drawing; GunON reverses each of these states.
        OffButtonMe.SetActive(true);
        OnButton.SetActive(false);
        ShootButton.SetActive(false);
        Crosshair.SetActive(false);
        GunObject.SetActive(false);
    }

    public virtual void Main() { }
}
