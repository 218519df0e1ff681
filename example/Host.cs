/*
 * Builds a small scene on the stub engine, then runs it from standard input: each input line
 * drives one frame, after which every object's name, world position and Euler angles are printed.
 * Call is the only way scripts run: it looks up a method by name on every component of every
 * object, in creation order. Build must run first, since Frame relies on the objects and on Start
 * having been called. Within a frame, input is set first, then FixedUpdate, then the position
 * step, then Update and OnGUI.
 */
using System;
using System.Linq;
using UnityEngine;

public static class Host
{
    /// <summary>
    /// GetMethod with no binding flags finds only public methods, and the ?. skips components that
    /// lack one; ToList snapshots the components first, so any added during a call wait for the
    /// next call.
    /// </summary>
    static void Call(string method) => GameObject.all.SelectMany(o => o.components).ToList().ForEach(c => c.GetType().GetMethod(method)?.Invoke(c, null));
    public static void Build()
    {
        var player = new GameObject("Player") { tag = "Player", transform = { localPosition = new Vector3(100, 0, 100) } };
        player.AddComponent<Rigidbody>();
        player.AddComponent<ChariScript>();
        foreach (var name in new[] { "CenterOfMass", "FrontWheelCollider", "Chari", "Camera" }) new GameObject(name) { transform = { parent = player.transform } };
        new GameObject("FrontWheel") { transform = { parent = player.transform.Find("Chari") } };
        player.AddComponent<MouseLook>().cam = player.transform.Find("Camera").gameObject;
        new GameObject("Enemy").AddComponent<Rigidbody>().gameObject.AddComponent<EnemyChari>();
        new GameObject("Wall") { transform = { localPosition = new Vector3(30, 0, 70) } }.AddComponent<BoxCollider>().size = new Vector3(20, 10, 20);
        var gui = new GameObject("GUI").AddComponent<GUIScript>();
        (gui.map, gui.dot) = (new Texture { name = "map" }, new Texture { name = "dot" });
        new GameObject("Cursor").AddComponent<GUITexture>().gameObject.AddComponent<MouseCursor>();
        // Start is called once, after every object above exists.
        Call("Start");
    }
    public static void Frame(string line)
    {
        // Axes and keys are cleared every frame, so they last one frame only, and an axis not
        // named on the line reads 0.
        Input.axes.Clear();
        Input.keysDown.Clear();
        // An empty line yields one empty word, which falls through to keysDown.
        foreach (var word in line.Split(',').Select(w => w.Trim()))
        {
            var axis = word.Split('=');
            // For example, "Mouse X=10" sets axis "Mouse X" to 10.
            if (axis.Length == 2) Input.axes[axis[0]] = float.Parse(axis[1]);
            else if (word == "click") Call("OnMouseDown");
            else Input.keysDown.Add(word);
        }
        Call("FixedUpdate");
        foreach (var body in GameObject.all.SelectMany(o => o.components.OfType<Rigidbody>()))
        {
            // The step is a fixed 0.02 per frame, so a velocity of (10, 0, 0) moves a body 0.2
            // along x.
            body.transform.position += body.velocity * 0.02f;
            // The ground is y = 0: a body below it is lifted back and its vertical velocity is
            // zeroed.
            if (body.transform.position.y < 0) (body.transform.position, body.velocity.y) = (body.transform.position with { y = 0 }, 0);
        }
        Call("Update");
        Call("OnGUI");
    }
    public static void Main()
    {
        Build();
        for (string line; (line = Console.ReadLine()) != null;)
        {
            Frame(line);
            foreach (var o in GameObject.all) Console.WriteLine($"{o.name} {o.transform.position} {o.transform.rotation.eulerAngles}");
        }
    }
}
