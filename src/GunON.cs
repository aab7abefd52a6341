using UnityEngine;

/// <summary>
/// Draws the gun, reversing GunOFF: hides OffButton and shows the shoot button, crosshair and gun.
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
        // Hides the holster-state button so only one of the two is shown at once.
        OffButton.SetActive(false);
        OnButtonMe.SetActive(true);
        ShootButton.SetActive(true);
        Crosshair.SetActive(true);
        GunObject.SetActive(true);
    }

    public virtual void Main() { }
}
