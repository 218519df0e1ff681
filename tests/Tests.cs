/*
 * xUnit tests that build the Host scene, drive frames with input lines and check transforms,
 * rigidbody fields and console output. Since the engine keeps its objects, input and cursor flag
 * in static fields, the constructor resets them and rebuilds the scene before each test. It also
 * captures console output in a per-test StringWriter, so GUI and log lines can be searched as
 * text.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class Tests
{
    /// <summary>
    /// The lookup runs on every access, so it always reads the current list.
    /// </summary>
    Transform player => Find("Player");
    StringWriter output = new();
    public Tests()
    {
        Console.SetOut(output);
        // Without clearing, objects from earlier tests would stay in the list, and Find would
        // return the first, stale one.
        GameObject.all.Clear();
        Screen.lockCursor = false;
        Host.Build();
    }
    /// <summary>
    /// This throws NullReferenceException when no object has the name.
    /// </summary>
    static Transform Find(string name) => GameObject.all.Find(o => o.name == name).transform;
    /// <summary>
    /// The angles are local, formatted with two decimals and wrapped into [0, 360).
    /// </summary>
    static string Euler(string name) => $"{Find(name).localRotation.eulerAngles}";
    [Fact]
    public void Riding()
    {
        player.rotation = Quaternion.AngleAxis(90, Vector3.up);
        Host.Frame("Vertical=1, Horizontal=0.5");
        // The 90° yaw turns forward (0, 0, 1) into (1, 0, 0), so the 0.2 step lands on x.
        Assert.Equal("(100.20, 0.00, 100.00)", $"{player.position}");
        Assert.Equal("(0.00, 0.50, 0.00)", Euler("FrontWheelCollider"));
        Assert.Equal("(0.00, 0.00, 0.50)", Euler("Chari"));
    }
    [Fact]
    public void Reset()
    {
        player.rotation = Quaternion.AngleAxis(80, new Vector3(0, 1, 1));
        player.rigidbody.velocity = player.rigidbody.angularVelocity = Vector3.left;
        var heading = player.rotation.y;
        Host.Frame("r");
        // The expected value keeps the quaternion's original y component with x and z set to 0 and
        // w to 1, without normalising.
        Assert.Equal(new Quaternion(0, heading, 0, 1), player.rotation);
        Assert.Equal(Vector3.zero, player.rigidbody.velocity);
        Assert.Equal(Vector3.zero, player.rigidbody.angularVelocity);
        Assert.Equal(10, player.position.y);
    }
    [Fact]
    public void TiltControll()
    {
        player.rotation = Quaternion.AngleAxis(90, Vector3.up);
        player.gameObject.GetComponent<ChariScript>().TiltControll();
        Assert.Equal("(100.01, 0.00, 100.00)", $"{Find("CenterOfMass").position}");
        Assert.Equal("(0.00, 0.00, 0.01)", $"{player.rigidbody.centerOfMass}");
    }
    [Fact]
    public void Enemy()
    {
        for (var i = 0; i < 10; i++) Host.Frame("");
        // 357 is −3° wrapped into [0, 360) by adding 360.
        Assert.Equal("(0.00, 357.00, 0.00)", Euler("Enemy"));
        Assert.True(Find("Enemy").rigidbody.velocity.z > 5);
    }
    [Fact]
    public void Minimap()
    {
        player.position = new Vector3(-600, 0, 300);
        Host.Frame("");
        // Each GUI call prints the Rect's record text, so "130 }" matches a rectangle whose last
        // field, height, is 130.
        Assert.Contains("130 } Unknown City", $"{output}");
        Assert.Contains("90 } map", $"{output}");
        // The player's position is expected to map to a 3×3 dot drawn at (100, 75).
        Assert.Contains("x = 100, y = 75, width = 3, height = 3 } dot", $"{output}");
    }
    [Fact]
    public void Cursor()
    {
        Host.Frame("click");
        Assert.Contains("Locking cursor", $"{output}");
        Assert.DoesNotContain("Click to play.", $"{output}");
        Assert.False(Find("Cursor").guiTexture.enabled);
        Host.Frame("escape");
        Assert.Contains("Unlocking cursor", $"{output}");
        Assert.Contains("Click to play.", $"{output}");
        Assert.True(Find("Cursor").guiTexture.enabled);
    }
    [Fact]
    public void MouseLook()
    {
        Host.Frame("Mouse X=10, Mouse Y=100");
        // The first frame has no click, so the mouse input leaves the camera unrotated.
        Assert.Equal("(0.00, 0.00, 0.00)", Euler("Camera"));
        Host.Frame("click, Mouse X=10, Mouse Y=100");
        // 300 is −60° wrapped into [0, 360).
        Assert.Equal("(300.00, 50.00, 0.00)", Euler("Camera"));
    }
    [Fact]
    public void CentreOfMass()
    {
        player.rotation = Quaternion.AngleAxis(-30, new Vector3(0, 0, 1));
        Host.Frame("");
        // The third argument compares to two decimal places.
        Assert.Equal(-5.56, player.rigidbody.centerOfMass.y, 2);
        player.rotation = Quaternion.AngleAxis(45, new Vector3(0, 0, 1));
        Host.Frame("");
        Assert.Equal(-6, player.rigidbody.centerOfMass.y);
    }
    [Fact]
    public void ClampAngle()
    {
        var look = new MouseLook();
        // 370 wraps by 360 to 10, and −370 to −10, before clamping, while 100 is clamped to the
        // limit 60.
        Assert.Equal(10, look.ClampAngle(370, -360, 360));
        Assert.Equal(-10, look.ClampAngle(-370, -360, 360));
        Assert.Equal(60, look.ClampAngle(100, -60, 60));
    }
}
