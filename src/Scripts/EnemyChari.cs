/*
 * Each physics step steers the enemy away from walls and pushes it forward. Two rays, angled to
 * the front right and front left, look up to 104 units ahead; a hit turns it one degree away from
 * that side, and a constant force of 30 drives it along its local forward axis.
 */
using UnityEngine;

[System.Serializable]
public partial class EnemyChari : MonoBehaviour
{
    private Vector3 rot, fwd, moveDirection;
    public EnemyChari()
    {
    }
    public virtual void Start()
    {
    }
    public virtual void Update()
    {
    }
    public virtual void FixedUpdate()
    {
        //Rotate if there is a wall on the passing side at some distance
        rot=Vector3.zero;
        fwd=transform.TransformDirection(new Vector3(0.3f,0,1));
        if(Physics.Raycast(transform.position,fwd,104)) rot=new Vector3(0,-1,0);
        fwd=transform.TransformDirection(new Vector3(-0.3f,0,1));
        // If both rays hit, this later check overrides the first and the enemy turns right.
        if(Physics.Raycast(transform.position,fwd,104)) rot=new Vector3(0,1,0);
        transform.Rotate(rot);
		
        moveDirection=new Vector3(0,0,30);
        moveDirection=transform.TransformDirection(moveDirection);
        rigidbody.AddForce(moveDirection);
    }
}
