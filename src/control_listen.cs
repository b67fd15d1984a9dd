/*
 * Polls eight cross-platform buttons each frame and publishes which one went down through two
 * static fields. When several go down in the same frame, only the first in order from boton1 to
 * boton8 is recorded.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class control_listen : MonoBehaviour {

    /// <summary>
    /// Cleared at the start of every Update, so it is true only during the frame the press
    /// happened; current_botton keeps its last value afterwards.
    /// </summary>
    public static bool botton_presed;
    public static int current_botton;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

        botton_presed = false;

        if (CrossPlatformInputManager.GetButtonDown("boton1"))
        {
            botton_presed = true;
            current_botton = 1;
        }

        else
        if (CrossPlatformInputManager.GetButtonDown("boton2"))
        {
            botton_presed = true;
            current_botton = 2;
        }
        else
            if (CrossPlatformInputManager.GetButtonDown("boton3"))
        {
            botton_presed = true;
            current_botton = 3;
        }
        else
            if (CrossPlatformInputManager.GetButtonDown("boton4"))
        {
            botton_presed = true;
            current_botton = 4;
        }
        else
            if (CrossPlatformInputManager.GetButtonDown("boton5"))
        {
            botton_presed = true;
            current_botton = 5;
        }
        else
            if (CrossPlatformInputManager.GetButtonDown("boton6"))
        {
            botton_presed = true;
            current_botton = 6;
        }
        else
            if (CrossPlatformInputManager.GetButtonDown("boton7"))
        {
            botton_presed = true;
            current_botton = 7;
        }
        else
            if (CrossPlatformInputManager.GetButtonDown("boton8"))
        {
            botton_presed = true;
            current_botton = 8;
        }

    }
}
