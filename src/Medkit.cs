/*
 * When a collider tagged Medkit enters this trigger, both medkit objects are switched off.
 */
using UnityEngine;

[System.Serializable]
public class Medkit : MonoBehaviour
{
    public float AddHealth;
    public GameObject Medkit1;
    public GameObject Medkit2;
    
    public virtual void OnTriggerEnter(Collider other) {
        if (other.tag == "Medkit") {
            Medkit1.SetActive(false);
            Medkit2.SetActive(false);
        }
    }
    
    public virtual void Main() {
    }
}
