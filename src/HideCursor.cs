/*
 * Hides the mouse cursor once, when the object starts.
 */
using UnityEngine;

[System.Serializable]
public class HideCursor : MonoBehaviour
{
    public virtual void Start() {
        Cursor.visible = false;
    }
    
    public virtual void Main() {
    }
}
