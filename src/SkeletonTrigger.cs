/*
 * When a Player collider enters, the skeleton is hidden, but only while Enemy is active. A
 * collider with any other tag shows the skeleton again.
 */
using UnityEngine;

[System.Serializable]
public class SkeletonTrigger : MonoBehaviour
{
    public GameObject SkeletonObject;
    public GameObject Enemy;    
    
    public virtual void OnTriggerEnter(Collider other) {
        if (other.tag == "Player") {
            if (Enemy.activeSelf) SkeletonObject.SetActive(false);
        }
        else SkeletonObject.SetActive(true);
    }
    
    public virtual void Main() {
    }
}
