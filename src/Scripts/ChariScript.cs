using UnityEngine;

[System.Serializable]
public partial class ChariScript : MonoBehaviour
{
    public float accel, gravity;
    public ChariScript()
    {
        accel=500;
        gravity = 3000;
    }
    public virtual void Start()
    {	
        //CenterOfMass can be Player's center of gravity
        //however,in this script, it looks for the object named CenterOfMass in a Player Object
        rigidbody.centerOfMass = transform.Find("CenterOfMass").transform.localPosition;
        // Caps spin at 5 radians per second so the lowered centre of mass cannot flip the body
        // quickly.
        rigidbody.maxAngularVelocity = 5;
    }
	
    public virtual void Update()
    {
        if(Input.GetKeyDown("r")) Reset();
    }
	
    public virtual void FixedUpdate()
    {
        //Acceleration int the direction of the object Player
        rigidbody.AddForce(transform.forward*Input.GetAxis("Vertical")*accel);
		
        //Wheel that is looking ahead of Player Object is in the Collider of independent
        //Only handling wheel turns Wheel
        //Player Object is going to turn to the direction of travel
        float rotateSp=Input.GetAxis("Horizontal");
        // The rotation adds up each physics step, at most one degree per step from the -1..1 axis.
        transform.Find("FrontWheelCollider").transform.Rotate(new Vector3(0,rotateSp,0));
		
        //In order to make constant stability of Player Object
        //The higher the angle of Player Object, the lower the center of gravity
        //Divide by the square of 90 to 90, and multiply by 50 as an arbitrary number
        //The 90-degree, for example, reduce the 50 of center of gravity
        float tiltPlayer = rigidbody.rotation.eulerAngles.z;
        // eulerAngles.z is always 0..360; mapping above 180 to negative lets a lean either way
        // give the same drop, e.g. 350 becomes -10.
        if (tiltPlayer > 180) tiltPlayer=tiltPlayer-360;
        // A 45 degree tilt gives -(2025)/8100*50 = -12.5, which the clamp below then limits.
        float gravPlayer=-(tiltPlayer*tiltPlayer)/(90*90)*50;
        Vector3 comPos=transform.Find("CenterOfMass").transform.localPosition;
        comPos.y=gravPlayer;
        transform.Find("CenterOfMass").transform.localPosition=comPos;
        // Caps the drop at -6, which the formula reaches at about 31 degrees of tilt; any steeper
        // lean keeps -6.
        if(transform.Find("CenterOfMass").transform.localPosition.y <-6)
        {
            comPos=transform.Find("CenterOfMass").transform.localPosition;
            comPos.y=-6;
            transform.Find("CenterOfMass").transform.localPosition=comPos;
        }
        // Moving the child object does not move the physics centre of mass, so it is copied back
        // after every change.
        rigidbody.centerOfMass=transform.Find("CenterOfMass").transform.localPosition;

        //If you tilt the wheels, and Main Parts of it is also following the rotation of it
        transform.Find("Chari").transform.Find("FrontWheel").transform.Rotate(new Vector3(0,rotateSp,0));
        // The body leans about z by the same input, also adding up each step.
        transform.Find("Chari").transform.Rotate(new Vector3(0,0,rotateSp));
		
        //Gravity
        rigidbody.AddForce(new Vector3(0,-1,0)*gravity);
    }
	
    public virtual void TiltControll()
    {
        Vector3 comWorldPos=transform.Find("CenterOfMass").transform.position;
        comWorldPos.x+=0.01f;
        // Each call moves the centre of mass another 0.01 in world x; repeated calls add up.
        transform.Find("CenterOfMass").transform.position=comWorldPos;
        rigidbody.centerOfMass=transform.Find("CenterOfMass").transform.localPosition;
    }
	
    //Reset an object if you rollover
    public virtual void Reset()
    {
        //Keep only the heading of the rotation
        var rot = Quaternion.identity;
        rot.y=transform.rotation.y;
        transform.rotation=rot;
        // Clearing both velocities stops the raised object from keeping its fall or spin.
        rigidbody.velocity=Vector3.zero;
        rigidbody.angularVelocity=Vector3.zero;
        //Raise the object by 10
        Vector3 pos=transform.position;
        pos.y=transform.position.y+10;
        transform.position=pos;
    }
}
