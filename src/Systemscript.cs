/*
 * Shows the local time in the attached GUIText each frame and quits when Escape is held, or on
 * Android also Home or Menu.
 */
using System;
using UnityEngine;

[Serializable]
public class Systemscript : MonoBehaviour
{
    public Systemscript()
    {
    }

    public virtual void Update()
    {
        var now = DateTime.Now;
        // Fields are not zero-padded, so 9:05:03 shows as 9:5:3.
        var n = now.Hour + ":" + now.Minute + ":" + now.Second;
        this.guiText.text = n;
        if (Application.platform == RuntimePlatform.Android)
            if (Input.GetKey(KeyCode.Home) || Input.GetKey(KeyCode.Escape) || Input.GetKey(KeyCode.Menu))
            {
                Application.Quit();
                return;
            }

        if (Input.GetKey(KeyCode.Escape)) Application.Quit();
    }
}
