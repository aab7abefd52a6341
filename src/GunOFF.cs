using UnityEngine;

/// <summary>
/// Holsters the gun: hides this button's own object and shows the draw button; hides the shoot
/// button, crosshair and gun.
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
        OffButtonMe.SetActive(false);
        OnButton.SetActive(true);
        ShootButton.SetActive(false);
        Crosshair.SetActive(false);
        GunObject.SetActive(false);
    }

    public virtual void Main() { }
}
