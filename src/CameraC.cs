/*
 * Tilts the camera up and down with vertical mouse movement and keeps the pitch between min and
 * max degrees.
 */
using UnityEngine;

[System.Serializable]
public class CameraC : MonoBehaviour
{
    public Vector3 v3Rotate;
    public int min;
    public int max;
    public float rotateSpeed;
    
    public CameraC() {
        v3Rotate = Vector3.zero;
        min = -50;
        max = 50;
        rotateSpeed = 45;
    }
    
    public virtual void Start() {
        transform.localEulerAngles = v3Rotate;
    }
    
    public virtual void Update() {
        // The pitch is kept in v3Rotate, not read back from the transform, because Unity reports
        // euler angles as 0–360. At 45 degrees per second, a Mouse Y of 1 held for one second adds
        // 45.
        v3Rotate.x += Input.GetAxis ("Mouse Y") * rotateSpeed * Time.deltaTime;
        v3Rotate.x = Mathf.Clamp (v3Rotate.x, min, max);
        
        transform.localEulerAngles = v3Rotate;
    }
    
    public virtual void Main() {
    }
}
