/*
 * Each frame, while ramdonbotton.stream_moved is set, hides this object's sprite when its name
 * "bN" matches ramdonbotton.counter, then clears the shared flag. reinicio_simbolos moves the b1
 * to b8 objects down by 450 units for callers while ramdonbotton.inicio_posicion_stream is set.
 */
using UnityEngine;

public class hide_stream : MonoBehaviour {

    /// <summary>
    /// Used only to reach this object's GameObject name and Transform.
    /// </summary>
    Rigidbody2D rb;
    SpriteRenderer box;

    // Use this for initialization
    void Start()
    {

        // Both components come from this same GameObject.
        rb = this.GetComponent<Rigidbody2D>();
            box = gameObject.GetComponent<SpriteRenderer>();
       

    }

    // Update is called once per frame
    void Update()
    {

        hide_symbol();

    }

    //hida los simbolos una vez que alcanzan el limite de scren
    public void hide_symbol()
    {
        // The first matching object to run in a frame clears the flag, so objects updated after it
        // in that frame skip the check. If no name matches counter, the flag stays set and is
        // checked again next frame.
        if (ramdonbotton.stream_moved)
        {
            // Example: counter 3 hides only the object named "b3"; counters outside 1 to 8 match
            // no object.
            if (ramdonbotton.counter == 1 && rb.gameObject.name == "b1")
            {
                // Only the renderer is turned off; the GameObject and its Rigidbody2D stay active.
                box.enabled = false;
                ramdonbotton.stream_moved = false;
            }
            else if (ramdonbotton.counter == 2 && rb.gameObject.name == "b2")
            {
                box.enabled = false;
                ramdonbotton.stream_moved = false;
            }
            else if (ramdonbotton.counter == 3 && rb.gameObject.name == "b3")
            {
                box.enabled = false;
                ramdonbotton.stream_moved = false;
            }
            else if (ramdonbotton.counter == 4 && rb.gameObject.name == "b4")
            {
                box.enabled = false;
                ramdonbotton.stream_moved = false;
            }
            else if (ramdonbotton.counter == 5 && rb.gameObject.name == "b5")
            {
                box.enabled = false;
                ramdonbotton.stream_moved = false;
            }
            else if (ramdonbotton.counter == 6 && rb.gameObject.name == "b6")
            {
                box.enabled = false;
                ramdonbotton.stream_moved = false;
            }
            else if (ramdonbotton.counter == 7 && rb.gameObject.name == "b7")
            {
                box.enabled = false;
                ramdonbotton.stream_moved = false;
            }
            else if (ramdonbotton.counter == 8 && rb.gameObject.name == "b8")
            {
                box.enabled = false;
                ramdonbotton.stream_moved = false;
            }

        }

    }



    //mueve los simbolos a la posicion original para que se desplace nuevamente
    public void reinicio_simbolos()
    {
        // The flag is not cleared here, so each call made while it stays true moves the object
        // again.
        if (ramdonbotton.inicio_posicion_stream)
        {
            if (rb.gameObject.name == "b1")
            {
                // The move is relative to the current position: y 300 becomes -150. Every branch
                // uses the same offset, and names other than b1 to b8 leave the object in place.
                rb.transform.position += new Vector3(0, -450, 0);
            }
            else if (rb.gameObject.name == "b2")
            {
                rb.transform.position += new Vector3(0, -450, 0);
            }
            else if (rb.gameObject.name == "b3")
            {
                rb.transform.position += new Vector3(0, -450, 0);
            }
            else if (rb.gameObject.name == "b4")
            {
                rb.transform.position += new Vector3(0, -450, 0);
            }
            else if (rb.gameObject.name == "b5")
            {
                rb.transform.position += new Vector3(0, -450, 0);
            }
            else if (rb.gameObject.name == "b6")
            {
                rb.transform.position += new Vector3(0, -450, 0);
            }
            else if (rb.gameObject.name == "b7")
            {
                rb.transform.position += new Vector3(0, -450, 0);
            }
            else if (rb.gameObject.name == "b8")
            {
                rb.transform.position += new Vector3(0, -450, 0);
            }
        }

    }


}
