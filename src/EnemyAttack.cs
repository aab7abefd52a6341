/*
 * Shows player health as the fill of a UI image. Each enemy touch removes a quarter of the bar,
 * briefly shows the hurt texture and plays the hurt sound, and hides both enemy objects. The death
 * screen appears once the fill equals DeadValue.
 */
using UnityEngine;
using System.Collections;
using System;
using UnityEngine.UI;

[System.Serializable]
public class EnemyAttack : MonoBehaviour
{
    public float fillAmount;
    public float DeadValue;
    public Image Healthbar;
    public GameObject HurtTexture;
    public GameObject HurtSound;
    public GameObject DeadScreen;
    public GameObject Pausebutton;
    public GameObject Enemy;
    public GameObject EnemyLast;
    public float EnemyDeath;
    
    public virtual void Update() {
        // The check is an exact equality. From a full bar of 1, four hits bring the fill to
        // exactly 0, so DeadValue must be one of the steps the fill can reach.
        if (Healthbar.fillAmount == DeadValue) DeadScreen.SetActive(true);
        //oyuncun canı azalıyor, canı bitti game over ekranı geliyor
    }
    
    /// <summary>
    /// Runs as a coroutine, so the hurt feedback stays visible for EnemyDeath seconds before it is
    /// switched off.
    /// </summary>
    public virtual IEnumerator OnTriggerEnter(Collider other) {
        if (other.tag == "Enemy") {
            Healthbar.fillAmount -= 0.25F;
            HurtTexture.SetActive(true);
            HurtSound.SetActive(true);
            Enemy.SetActive(false);
            EnemyLast.SetActive(false);
            yield return new WaitForSeconds(EnemyDeath);
            HurtTexture.SetActive(false);
            HurtSound.SetActive(false);
        }
    }
    
    public virtual void Main() {
    }
}
