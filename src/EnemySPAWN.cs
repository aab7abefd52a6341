/*
 * Cycles an enemy forever. After DeadTime seconds the live Enemy appears and EnemyDead hides, and
 * after AliveTime seconds they swap back.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class EnemySPAWN : MonoBehaviour
{
    public GameObject Enemy;
    public GameObject EnemyDead;
    public float AliveTime;
    public float DeadTime;
    
    /// <summary>
    /// Start runs as a coroutine. The endless loop yields on every wait, so it never blocks a
    /// frame.
    /// </summary>
    public virtual IEnumerator Start() {
        do {
            yield return new WaitForSeconds(DeadTime);
            Enemy.SetActive(true);
            EnemyDead.SetActive(false);
            yield return new WaitForSeconds(AliveTime);
            Enemy.SetActive(false);
            EnemyDead.SetActive(true);
        } while (true);
    }
    
    public virtual void Main() {
    }
}
