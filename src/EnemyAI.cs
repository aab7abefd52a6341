using UnityEngine;

[System.Serializable]
public class EnemyAI : MonoBehaviour
{
    public Transform Player;
    public int MoveSpeed;
    public int MaxDist;
    public int MinDist;
    
    public EnemyAI() {
        MoveSpeed = 4;
        MaxDist = 10;
        MinDist = 5;
    }
    
    public virtual void Start() {
    }
    
    /// <summary>
    /// Facing the player each frame makes the forward step below head straight at them.
    /// </summary>
    public virtual void Update() {
        transform.LookAt(Player);
        
        // Advancing stops once closer than MinDist, 5 by default.
        if (!(Vector3.Distance(transform.position, Player.position) < MinDist)) {
            transform.position += transform.forward * MoveSpeed * Time.deltaTime;
            //enemyi hareket ettirdik sanki onun pozisyonu kadar yola geliyormuş gibi bunu da frame rate den bağımsız yaptık
        }
    }
    
    public virtual void Main() {
    }
}
