/*
 * Last help page: it draws CKhelp3Texture in the centred 9:16 column, and its arrow button returns
 * to scene begin. On Android, Escape also loads begin and sets beginEscapeAndMenu.ss to 2.
 */
using System;
using UnityEngine;

[Serializable]
public class CKhelp3 : MonoBehaviour
{
    public Texture CKhelp1Texture;
    public Texture CKhelp2Texture;
    public Texture CKhelp3Texture;
    public Texture jiantouTexture;
    public GUIStyle MyStyle;

    public virtual void OnGUI()
    {
        var scale570 = Screen.height / 960f;
        var scale1060 = Screen.height * 9 / 8640f;
        var n2 = (Screen.width - Screen.height * 9 / 16) / 2 / scale1060;
        GUI.DrawTexture(new Rect(n2 * scale1060, 0 * scale570, 540 * scale1060, 960 * scale570), CKhelp3Texture,
            ScaleMode.StretchToFill, true, 0.5625f);

        // The arrow loads begin without touching beginEscapeAndMenu.ss, unlike the Escape path in
        // Update.
        if (GUI.Button(new Rect((440 + n2) * scale1060, 860 * scale570, 100 * scale1060, 100 * scale570), jiantouTexture,
            MyStyle))
            Application.LoadLevel("begin");
    }

    public virtual void Update()
    {
        if (Application.platform == RuntimePlatform.Android)

            if (Input.GetKeyUp(KeyCode.Escape))
            {
                Application.LoadLevel("begin");
                beginEscapeAndMenu.ss = 2;
            }
    }

    public virtual void Main()
    {
    }
}
