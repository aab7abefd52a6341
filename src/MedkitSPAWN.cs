/*
 * Alternates between two medkits in an endless coroutine started from Start, switching every
 * WaitTime seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class MedkitSPAWN : MonoBehaviour
{
    public GameObject Medkit1;
    public GameObject Medkit2;
    public float WaitTime;
    
    public virtual IEnumerator Start() {
        // The first wait changes nothing. After it, Medkit1 shows, and after a second wait Medkit2
        // replaces it.
        do {
            yield return new WaitForSeconds(WaitTime);
            Medkit1.SetActive(true);
            Medkit2.SetActive(false);
            yield return new WaitForSeconds(WaitTime);
            Medkit2.SetActive(true);
            Medkit1.SetActive(false);
        } while (true);
    }
    
    public virtual void Main() {
    }
}
