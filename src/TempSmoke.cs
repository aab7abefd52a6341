/*
 * Turns the Smoke object on as soon as this component starts.
 */
using UnityEngine;

[System.Serializable]
public class TempSmoke : MonoBehaviour
{
    public GameObject Smoke;
    
    public virtual void Start() {
        Smoke.SetActive(true);
    }
    
    public virtual void Main() {
    }
}
