/*
 * Reverses PauseMenu2 on click: re-enables both enemies' NavMeshAgent and growl objects, shows the
 * joysticks, health displays and pause button, and hides the pause menu.
 */
using UnityEngine;

[System.Serializable]
public class ResumeGame2 : MonoBehaviour
{
    public GameObject PauseButton;
    public GameObject Enemy;
    public GameObject EnemyGrowl;
    public GameObject EnemyLast;
    public GameObject EnemyLastGrowl;
    public UnityEngine.UI.Image JoyS1;
    public UnityEngine.UI.Image JoyS2;
    public UnityEngine.UI.Image JoyS3;
    public UnityEngine.UI.Image JoyS4;
    public GameObject AmbientLight1;
    public GameObject AmbientLight2;
    public GameObject Health1;
    public GameObject Health2;
    public GameObject PauseMenu;

    public virtual void OnMouseDown()
    {
        Enemy.GetComponent<NavMeshAgent> ().enabled = true;
		EnemyGrowl.SetActive (true);
		EnemyLast.GetComponent<NavMeshAgent> ().enabled = true;
		EnemyLastGrowl.SetActive (true);

		JoyS1.enabled = true;
		JoyS2.enabled = true;
		JoyS3.enabled = true;
		JoyS4.enabled = true;
		Health1.SetActive (true);
		Health2.SetActive (true);
		PauseButton.SetActive(true);
		// Only the first ambient light comes back on, and the second stays off.
		AmbientLight1.SetActive(true);
		AmbientLight2.SetActive(false);
		PauseMenu.SetActive(false);

		// As in PauseMenu2, NavMeshAI is found by name only for an active enemy, because
		// GameObject.Find skips inactive objects.
		if (Enemy.activeSelf)
			GameObject.Find ("Enemy").GetComponent<NavMeshAI> ().enabled = true;
		if (EnemyLast.activeSelf)
			GameObject.Find ("EnemyLast").GetComponent<NavMeshAI> ().enabled = true;
    }

    public virtual void Main() { }
}
