/*
 * Each frame, shows or hides the Renderer on this object according to a static flag on
 * CatControlScript, choosing the flag by the object's name; objects with any other name keep their
 * current state.
 */
using UnityEngine;

public class FaceManager : MonoBehaviour {

    Renderer sprite;

	// Use this for initialization
	void Start () {

        // Update depends on this cached component, so the script needs a Renderer on the same
        // GameObject.
        sprite = this.GetComponent<Renderer>();

	}
	
	// Update is called once per frame
	void Update () {

        sprite_manager();
	}

    /// <summary>
    /// Names are compared exactly and case-sensitively.
    /// </summary>
    public void sprite_manager()
    {
        //cara del player
        if (sprite.name == "face1")
        {
            if (CatControlScript.player1_face1)
            {
                sprite.enabled = true;
            }
            else
            {
                sprite.enabled = false;
            }
        }


        //caras del cell
        else if (sprite.name == "cellface1")
        {
            if (CatControlScript.player2_face1)
            {
                sprite.enabled = true;
            }
            else
            {
                sprite.enabled = false;
            }
        }

        else if (sprite.name == "cellface2")
        {
            if (CatControlScript.player2_face2)
            {
                sprite.enabled =true;
            }
            else
            {
                sprite.enabled = false;
            }
        }

    }
}
