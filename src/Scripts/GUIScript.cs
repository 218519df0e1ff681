/*
 * Each GUI pass draws a minimap box with the map texture and places a 3x3 dot at the position of
 * the object tagged Player.
 */
using UnityEngine;

[System.Serializable]
public partial class GUIScript : MonoBehaviour
{
    public Texture map, dot;
    private Vector3 p;
    public GUIScript()
    {
    }
    public virtual void Start()
    {
    }
    public virtual void OnGUI()
    {
        p=GameObject.FindWithTag("Player").transform.position;
        GUI.Box(new Rect(0,0,110,130),"Unknown City");
        GUI.DrawTexture(new Rect(10,30,90,90),map,ScaleMode.ScaleToFit,true,0);
        // Maps 0 to 600 world units onto the 90 pixel map, so x = 300 gives 45 and a dot at 55.
        var px=Mathf.Abs(p.x)/600*90;
        var pz=Mathf.Abs(p.z)/600*90;
        GUI.DrawTexture(new Rect(px+10,120-pz,3,3),dot,ScaleMode.ScaleToFit,true,0);
    }
}
