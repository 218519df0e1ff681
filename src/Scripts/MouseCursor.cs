/*
 * Clicking the object locks the cursor and Escape unlocks it. Update compares Screen.lockCursor
 * with wasLocked to catch each change, and the handlers hide or show the guiTexture. While the
 * cursor is unlocked, OnGUI covers the screen with a prompt to click.
 */
using System;
using UnityEngine;

[System.Serializable]
public partial class MouseCursor : MonoBehaviour
{
    private bool wasLocked;
    public MouseCursor()
    {
    }
    public virtual void DidLockCursor()
    {
        Debug.Log("Locking cursor");
        guiTexture.enabled = false;
    }
    public virtual void DidUnlockCursor()
    {
        Debug.Log("Unlocking cursor");
        guiTexture.enabled = true;
    }
    public virtual void OnMouseDown()
    {
        Screen.lockCursor = true;
    }
    public virtual void Update()
    {
        if (Input.GetKeyDown("escape"))
			Screen.lockCursor = false;
		// Without wasLocked, the handlers would fire on every frame instead of once per change.
		if (!Screen.lockCursor && wasLocked)
		{
			wasLocked = false;
			DidUnlockCursor();
		}
		else if (Screen.lockCursor && !wasLocked)
		{
			wasLocked = true;
			DidLockCursor();
		}
    }
    public virtual void OnGUI()
    {
        // only display this GUI when the cursor is not locked
		if (!Screen.lockCursor)
			GUI.Box(new Rect(0, 0, Screen.width, Screen.height), "Click to play.");
    }
}
