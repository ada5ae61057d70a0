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
        var i = System.DateTime.Now;
        var n = i.Hour + ":" + i.Minute + ":" + i.Second;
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
