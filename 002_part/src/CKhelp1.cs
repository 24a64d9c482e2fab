/*
 * Shows the first page of a help sequence as a 9:16 image centred on screen, with an arrow button
 * that loads scene CKhelp2. On Android, releasing Escape loads scene begin and sets
 * beginEscapeAndMenu.ss to 2.
 */
using System;
using UnityEngine;

[Serializable]
public class CKhelp1 : MonoBehaviour
{
    public Texture CKhelp1Texture;
    public Texture CKhelp2Texture;
    public Texture CKhelp3Texture;
    public Texture jiantouTexture;
    public GUIStyle MyStyle;

    public virtual void OnGUI()
    {
        var scale570 = Screen.height / 960f;
        // This equals scale570, because height*9/8640 is height/960.
        var scale1060 = Screen.height * 9 / 8640f;
        // n2 is the side margin in design units. At 1920x1080, 1080*9/16 is 607 in integer maths,
        // (1920-607)/2 is 656, and 656/1.125 is about 583.
        var n2 = (Screen.width - Screen.height * 9 / 16) / 2 / scale1060;
        GUI.DrawTexture(new Rect(n2 * scale1060, 0 * scale570, 540 * scale1060, 960 * scale570), CKhelp1Texture, ScaleMode.StretchToFill, true, 0.5625f);

        if (GUI.Button(new Rect((440 + n2) * scale1060, 860 * scale570, 100 * scale1060, 100 * scale570), jiantouTexture,
            MyStyle))
            Application.LoadLevel("CKhelp2");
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
