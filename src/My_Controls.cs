/*
 * Each frame, the arrow keys or the moveright and moveleft flags shift the object sideways and
 * change its x scale by fixed per-frame steps. The flags also set the Rigidbody2D's horizontal
 * velocity, which needs the body fetched in Start.
 */
using UnityEngine;


public class My_Controls : MonoBehaviour
{


    public Rigidbody2D rb;

    public float movespeed;
    public bool moveright;
    public bool moveleft;

    public Vector3 position;

    public float scalex = 0.1f;
    public float scaley = 0.1f;

    public float movex = 0.15f;


    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKey(KeyCode.LeftArrow))
        {
            transform.localScale += new Vector3(-scalex, 0f);
            // Steps are per frame rather than per second, so speed follows frame rate.
            transform.position += new Vector3(-movex, 0f, 0f);
        }
        if (Input.GetKey(KeyCode.RightArrow))
        {
            transform.localScale += new Vector3(scalex, 0f);
            transform.position += new Vector3(movex, 0f, 0f);
        }


        if (moveright)
        {
            // Reusing rb.velocity.y leaves vertical motion to physics.
            rb.velocity = new Vector2(movespeed, rb.velocity.y);
            transform.localScale += new Vector3(scalex, 0f);
            transform.position += new Vector3(movex, 0f, 0f);
        }
        if (moveleft)
        {
            rb.velocity = new Vector2(-movespeed, rb.velocity.y);
            transform.localScale += new Vector3(-scalex, 0f);
            transform.position += new Vector3(-movex, 0f, 0f);
        }



        
    }
}
