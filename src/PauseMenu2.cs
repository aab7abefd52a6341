/*
 * Pauses a scene with enemies on click: disables both enemies' NavMeshAgent and growl objects,
 * hides the joysticks, health displays, pause button and ambient lights, dims the ambient
 * intensity and shows the pause menu.
 */
using UnityEngine;

[System.Serializable]
public class PauseMenu2 : MonoBehaviour
{
    [System.NonSerialized]
    public static float ambientIntensity = 0.262f;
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
        // Each enemy object must carry a NavMeshAgent, or this line throws and the menu never
        // opens.
        Enemy.GetComponent<NavMeshAgent> ().enabled = false;
		EnemyGrowl.SetActive (false);
		EnemyLast.GetComponent<NavMeshAgent> ().enabled = false;
		EnemyLastGrowl.SetActive (false);
		JoyS1.enabled = false;
		JoyS2.enabled = false;
		JoyS3.enabled = false;
		JoyS4.enabled = false;
		Health1.SetActive (false);
		Health2.SetActive (false);
		RenderSettings.ambientIntensity = ambientIntensity;
		PauseButton.SetActive(false);
		AmbientLight1.SetActive(false);
		AmbientLight2.SetActive(false);
		PauseMenu.SetActive(true);

		// NavMeshAI is looked up by object name only while the enemy is active, since
		// GameObject.Find returns active objects only.
		if (Enemy.activeSelf)
			GameObject.Find ("Enemy").GetComponent<NavMeshAI> ().enabled = false;
		if (EnemyLast.activeSelf)
			GameObject.Find ("EnemyLast").GetComponent<NavMeshAI> ().enabled = false;
    }

    public virtual void Main() { }
}
