/*
 * While the cursor is locked, mouse movement adds to a yaw and a pitch angle. Both are clamped and
 * applied on top of the camera's starting rotation.
 */
using UnityEngine;

[System.Serializable]
public partial class MouseLook : MonoBehaviour
{
    public GameObject cam;
    public float sensiX, sensiY, minX, maxX, minY, maxY;
    private float rotationX, rotationY;
    private Quaternion originalRotation;
    public MouseLook()
    {
        sensiX=5;
        sensiY=5;
        minX=-360.0f;
        maxX=360.0f;
        minY=-60.0f;
        maxY=60.0f;
    }
    public virtual void Start()
    {
        // Start must run before Update, since every rotation is built on top of this one.
        originalRotation=cam.transform.localRotation;
    }
    public virtual void Update()
    {
        if (Screen.lockCursor==false){
            return;
        }
        rotationX+=Input.GetAxis("Mouse X")*sensiX;
        rotationY+=Input.GetAxis("Mouse Y")*sensiY;
        rotationX=ClampAngle(rotationX,minX,maxX);
        rotationY=ClampAngle(rotationY,minY,maxY);
        var xQuaternion=Quaternion.AngleAxis(rotationX,Vector3.up);
        var yQuaternion=Quaternion.AngleAxis(rotationY,Vector3.left);
        // Yaw is applied first, so the pitch turns about the camera's already yawed side axis.
        cam.transform.localRotation=originalRotation*xQuaternion*yQuaternion;
    }
    /// <summary>
    /// Wraps the angle once by 360 and then clamps it; for example 370 becomes 10, and with the
    /// pitch limits a value of 75 becomes 60.
    /// </summary>
    public virtual float ClampAngle(float angle, float min, float max)
    {
        if (angle<-360)
        {
            angle=angle+360;
        }
        if (angle>360)
        {
            angle=angle-360;
        }
        return Mathf.Clamp(angle,min,max);
    }
}
