/*
 * Draws a smoothed frame time and frame rate in the top-left corner of the screen.
 */
using UnityEngine;

public class fps : MonoBehaviour
{
    float deltaTime = 0.0f;

    void Update()
    {
        // Each frame moves the average 10% toward the latest frame time, e.g. 0.020 with a new
        // 0.010 gives 0.019.
        deltaTime += (Time.unscaledDeltaTime - deltaTime) * 0.1f;
    }

    void OnGUI()
    {
        int w = Screen.width, h = Screen.height;
        GUIStyle style = new GUIStyle();

        Rect rect = new Rect(0, 0, w, h * 2);
        style.alignment = TextAnchor.UpperLeft;
        // Integer math scales the font with screen height: 1080 pixels gives 108.
        style.fontSize = h * 2 / 20;
        style.normal.textColor = new Color(0.0f, 0.0f, 0.5f, 1.0f);
        float msec = deltaTime * 1000.0f;
        float fps = 1.0f / deltaTime;
        string text = string.Format("{0:0.0} ms ({1:0.} fps)", msec, fps);
        GUI.Label(rect, text, style);

    }

    


}
