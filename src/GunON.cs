using UnityEngine;

/// <summary>
/// Draws the gun, reversing GunOFF: hides this button and shows OffButton, the shoot button, crosshair and gun.
/// </summary>
[System.Serializable]
public class GunON : MonoBehaviour
{
    public GameObject OffButton;
    public GameObject OnButtonMe;
    public GameObject ShootButton;
    public GameObject Crosshair;
    public GameObject GunObject;

    public virtual void OnMouseDown()
    {
        // Hides this draw button and shows the holster button so only one of the two is shown at once.
        OffButton.SetActive(true);
        OnButtonMe.SetActive(false);
        ShootButton.SetActive(true);
        Crosshair.SetActive(true);
        GunObject.SetActive(true);
    }

    public virtual void Main() { }
}
