using UnityEngine;

/// <summary>
/// The enemy's navigation: each frame sends the NavMeshAgent on this object toward the player.
/// PauseMenu2 and ResumeGame2 turn it off and on.
/// </summary>
[System.Serializable]
public class NavMeshAI : MonoBehaviour
{
    public Transform Player;

    public virtual void Update()
    {
        GetComponent<NavMeshAgent>().destination = Player.position;
    }

    public virtual void Main() { }
}
