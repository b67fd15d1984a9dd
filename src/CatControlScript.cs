/*
 * Drives several scene objects from one script whose behaviour depends on the name of the
 * GameObject it sits on. On "JumpButton (1)" and "JumpButton (2)" it spins the object and bounces
 * it around. On "choqueBlast" it reads that object's x position to place the camera, set the shake
 * strength and set face and zone flags held in public statics. Every instance also starts a
 * coroutine that pushes the blast sections and choqueBlast left in proportion to cpu_level, feeds
 * the horizontal axis into its Rigidbody2D, and loads the level scene when Jump is pressed. State
 * is shared through static fields, so each instance's Start resets it for all of them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using UnityStandardAssets.CrossPlatformInput;



public class CatControlScript : MonoBehaviour
{
    public float moveSpeed = 5f;
    public float jumpForce = 700f;

    /// <summary>
    /// Static, so one copy is shared by every instance and is readable from other scripts; each
    /// instance's Start sets scalex to 0.1, movex to 0.15 and cpu_level to 0.
    /// </summary>
    public static float scalex;
    public static float movex;
    public static float cpu_level;
    /// <summary>
    /// Face flags written by Cam_control on the choqueBlast instance, according to which camera
    /// zone choqueBlast is in.
    /// </summary>
    public static bool player1_face1;
    public static bool player2_face1;
    public static bool player2_face2;
    /// <summary>
    /// Zone flags set by blast_position from choqueBlast's x, with at most one true, running from
    /// position1 at the far left to position10 at the far right.
    /// </summary>
    public static bool blast_position1;
    public static bool blast_position2;
    public static bool blast_position3;
    public static bool blast_position4;
    public static bool blast_position5;
    public static bool blast_position6;
    public static bool blast_position7;
    public static bool blast_position8;
    public static bool blast_position9;
    public static bool blast_position10;
    /// <summary>
    /// Last position of choqueBlast, written by both Cam_control and blast_position.
    /// </summary>
    public static Vector3 bar;
    /// <summary>
    /// Radius of the random camera offset that camchake adds each frame; 0 turns shaking off.
    /// </summary>
    public static float chake_value;

    /// <summary>
    /// Current bounce directions (+1 or -1) used by tap_move; they flip when the object passes the
    /// screen-fraction bounds.
    /// </summary>
    public int tapboton1X = 1;
    public int tapboton1Y = 1;
    /// <summary>
    /// Per-frame step multipliers for tap_move along x and y, each multiplied by movex.
    /// </summary>
    public float cpu_tap_level = 10;
    public float cpu_tap_levelY = 50;

    public string level_name= "Level1_v1";

    /// <summary>
    /// Written each Update from the horizontal axis and consumed in FixedUpdate.
    /// </summary>
    float dirX;
    Rigidbody2D rb;

    GameObject blast_section2;
    GameObject blast_section1;
    GameObject choqueBlast;
   

    void Start()
    {
        scalex = 0.1f;
        movex = 0.15f;

        cpu_level = 0;


        rb = GetComponent<Rigidbody2D>();
        // GameObject.Find returns null when no active object has the name, so these three objects
        // must exist and be active at Start or the coroutine throws when it first touches them.
        blast_section2 = GameObject.Find("blast_section2");
        blast_section1 = GameObject.Find("blast_section1");
        choqueBlast = GameObject.Find("choqueBlast");

        
        StartCoroutine(CPU_attack2());

        
       
    }
	
	/// <summary>
	/// On the choqueBlast instance, Cam_control sets the camera position first and camchake then
	/// adds this frame's shake on top of it.
	/// </summary>
	void Update () {

        Cam_control();
        camchake();
        RotateZ();
        tap_move();
        blast_position();

        dirX = CrossPlatformInputManager.GetAxis("Horizontal");

        if (CrossPlatformInputManager.GetButtonDown("Jump"))
        {
            DoJump();
        }


    }

    /// <summary>
    /// Every 0.1 s moves the blast pieces by amounts proportional to cpu_level, so with cpu_level 0
    /// nothing changes. With cpu_level 1, blast_section2 widens by 0.1, blast_section1 narrows by
    /// 0.1, both sections move 0.15 left, and choqueBlast moves 0.30 left.
    /// </summary>
    IEnumerator CPU_attack2()
    {
        while (true)
        {

            blast_section2.transform.localScale += new Vector3(cpu_level*scalex, 0);
            blast_section2.transform.position += new Vector3(cpu_level*-movex, 0, 0);

            blast_section1.transform.localScale += new Vector3(cpu_level * -scalex, 0);
            blast_section1.transform.position += new Vector3(cpu_level*-movex, 0, 0);


                
                // Doubles the step for choqueBlast only; the value is restored before the yield,
                // and since coroutines run on the main thread no other method ever reads 0.30.
                movex = 0.30f;
            
            choqueBlast.transform.position += new Vector3(cpu_level*-movex, 0, 0);
            movex = 0.15f;



            yield return new WaitForSeconds(0.1f);
        }
    }


    /// <summary>
    /// Replaces the horizontal velocity with axis times moveSpeed and keeps the vertical velocity,
    /// so gravity still acts; an axis of 0.5 with moveSpeed 5 gives 2.5 units per second.
    /// </summary>
    void FixedUpdate()
    {
        rb.velocity = new Vector2(dirX* moveSpeed, rb.velocity.y);
        

    }

    /// <summary>
    /// Loads the scene named level_name, so pressing Jump restarts or switches the level.
    /// </summary>
    public void DoJump()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene(level_name);
    }

    /// <summary>
    /// Spins JumpButton (1) counterclockwise and JumpButton (2) clockwise at 450 degrees per
    /// second; other objects are left alone.
    /// </summary>
    public void RotateZ()
    {
        if (rb.gameObject.name == "JumpButton (1)")
        {
            rb.transform.Rotate(new Vector3(0f, 0f, 1f), 450.0f * Time.deltaTime);
        }
            
        if (rb.gameObject.name == "JumpButton (2)")
        {
            rb.transform.Rotate(new Vector3(0f, 0f, -1f), 450.0f * Time.deltaTime);
        }
            
        
        
    }
    /// <summary>
    /// Moves the two JumpButton objects a fixed distance each frame, not scaled by Time.deltaTime,
    /// and reverses direction at bounds given as fractions of Screen.width and Screen.height. With
    /// the defaults, JumpButton (1) steps 10 × 0.15 = 1.5 along x and 50 × 0.15 = 7.5 along y per
    /// frame.
    /// </summary>
    public void tap_move()
    {
        if (rb.gameObject.name == "JumpButton (1)")
        {
            // Read before the moves below, so the bound checks use the position from the start of
            // this frame and a flip takes effect on the next frame.
            Vector3 screenPos = this.transform.position;

            // Because of the negated movex, tapboton1X 1 moves left and -1 moves right, so
            // crossing the lower bound sends the object right and crossing the upper bound sends
            // it left.
            rb.transform.position += new Vector3(cpu_tap_level * tapboton1X * -movex, 0f, 0f);

            if (screenPos.x < Screen.width * 0.6523f)
                tapboton1X = -1;
            else
                if (screenPos.x > Screen.width * 0.86953f)
                tapboton1X = 1;


            rb.transform.position += new Vector3(0f, cpu_tap_levelY * tapboton1Y * movex, 0f);

            // Between the bounds the current direction is kept, which makes the motion bounce back
            // and forth.
            if (screenPos.y > Screen.height * 0.7708f)
                tapboton1Y = -1;
            else
                if (screenPos.y < Screen.height * 0.2083f)
                tapboton1Y = 1;

        }


        if (rb.gameObject.name == "JumpButton (2)")
        {
            Vector3 screenPos = this.transform.position;

            // No minus sign here, so for JumpButton (2) tapboton1X 1 moves right; passing 0.3542
            // of the width turns it left and dropping under 0.1370 turns it right again.
            rb.transform.position += new Vector3(cpu_tap_level * tapboton1X * movex, 0f, 0f);

            if (screenPos.x > Screen.width * 0.3542f)
                tapboton1X = -1;
            else
                if (screenPos.x < Screen.width * 0.1370f)
                tapboton1X = 1;


            rb.transform.position += new Vector3(0f, cpu_tap_levelY * tapboton1Y * movex, 0f);

            if (screenPos.y > Screen.height * 0.7708f)
                tapboton1Y = -1;
            else
                if (screenPos.y < Screen.height * 0.2083f)
                tapboton1Y = 1;
        }
    }

    /// <summary>
    /// Acts only on the choqueBlast instance, whose x picks one of three camera shots. Below -10.8
    /// the camera moves to the left shot, above 7.0 to the right shot, and otherwise to a wider
    /// centred shot farther back at z -25.
    /// </summary>
    public void Cam_control()
    {
        if (rb.gameObject.name == "choqueBlast")
        {
           
            bar = rb.transform.position;


            if (bar.x < -10.8)
            {
                player1_face1 = false;
                player2_face2 = false;

                // player2_face1 is shown in the left zone only while Level1_v1.final_win_flag is
                // not set.
                if (!(Level1_v1.final_win_flag))
                    player2_face1 = true;
                else
                    player2_face1 = false;

                Camera.main.transform.position = new Vector3(-14f, -0.72f, -12f);
               
                // Shake starts only deep inside a side zone: x below -16.7 here, or above 13 on
                // the right.
                chake_value = 0;
                
                if (bar.x<-16.7f)
                    chake_value = 0.2f;

            }
            else 
                if (bar.x > 7.0f)
            {
                player1_face1 = true;
                player2_face1 = false;
                player2_face2 = false;
                chake_value = 0;

                Camera.main.transform.position = new Vector3(10.4f, -0.72f, -12f);

                // Past 13, the second face flag turns on along with the shake.
                if (bar.x > 13f)
                {
                    player2_face2 = true;
                    chake_value = 0.2f;
                }
                

            }
            else
            {
                player1_face1 = false;
                player2_face1 = false;
                player2_face2 = false;
                chake_value = 0;

                Camera.main.transform.position = new Vector3(-1.2f, 0.24f, -25f);
            }

        }




    }

    /// <summary>
    /// Adds a fresh random offset within a sphere of radius chake_value each frame; a value of 0
    /// adds nothing.
    /// </summary>
    public void camchake()
    {
            Camera.main.transform.position += Random.insideUnitSphere * chake_value;
    }
    /// <summary>
    /// Maps choqueBlast's x to one of ten flags by testing bounds in increasing order, so the first
    /// matching upper bound wins. For example, x = 0 fails every test up to -2.03 and then sets
    /// blast_position6.
    /// </summary>
    public void blast_position()
    {
        if (rb.gameObject.name == "choqueBlast")
        {
            bar = rb.transform.position;


            if (bar.x < -19.58f)
            {
                blast_position1 = true;
                blast_position2 = false;
                blast_position3 = false;
                blast_position4 = false;
                blast_position5 = false;
                blast_position6 = false;
                blast_position7 = false;
                blast_position8 = false;
                blast_position9 = false;
                blast_position10 = false;
                



            }
            else
                if (bar.x < -11.7725f)
            {
                blast_position1 = false;
                blast_position2 = true;
                blast_position3 = false;
                blast_position4 = false;
                blast_position5 = false;
                blast_position6 = false;
                blast_position7 = false;
                blast_position8 = false;
                blast_position9 = false;
                blast_position10 = false;


            }
            else
                if (bar.x < -10.803f)
            {
                blast_position1 = false;
                blast_position2 = false;
                blast_position3 = true;
                blast_position4 = false;
                blast_position5 = false;
                blast_position6 = false;
                blast_position7 = false;
                blast_position8 = false;
                blast_position9 = false;
                blast_position10 = false;


            }
            else
                if (bar.x < -6.4175f)
            {
                blast_position1 = false;
                blast_position2 = false;
                blast_position3 = false;
                blast_position4 = true;
                blast_position5 = false;
                blast_position6 = false;
                blast_position7 = false;
                blast_position8 = false;
                blast_position9 = false;
                blast_position10 = false;


            }
            else
                if (bar.x < -2.03f)
            {
                blast_position1 = false;
                blast_position2 = false;
                blast_position3 = false;
                blast_position4 = false;
                blast_position5 = true;
                blast_position6 = false;
                blast_position7 = false;
                blast_position8 = false;
                blast_position9 = false;
                blast_position10 = false;


            }
            else
                if (bar.x < (2.3575f))
            {
                blast_position1 = false;
                blast_position2 = false;
                blast_position3 = false;
                blast_position4 = false;
                blast_position5 = false;
                blast_position6 = true;
                blast_position7 = false;
                blast_position8 = false;
                blast_position9 = false;
                blast_position10 = false;


            }
            else
                if (bar.x < (6.745f))
            {
                blast_position1 = false;
                blast_position2 = false;
                blast_position3 = false;
                blast_position4 = false;
                blast_position5 = false;
                blast_position6 = false;
                blast_position7 = true;
                blast_position8 = false;
                blast_position9 = false;
                blast_position10 = false;


            }
            else
                if (bar.x < 11.1325f)
            {
                blast_position1 = false;
                blast_position2 = false;
                blast_position3 = false;
                blast_position4 = false;
                blast_position5 = false;
                blast_position6 = false;
                blast_position7 = false;
                blast_position8 = true;
                blast_position9 = false;
                blast_position10 = false;


            }
            else
                if (bar.x < (15.52f))
            {
                blast_position1 = false;
                blast_position2 = false;
                blast_position3 = false;
                blast_position4 = false;
                blast_position5 = false;
                blast_position6 = false;
                blast_position7 = false;
                blast_position8 = false;
                blast_position9 = true;
                blast_position10 = false;


            }
            else
                if (bar.x > (17.37f))
            {
                // From 15.52 to 17.37 inclusive no branch matches, so all ten flags keep their
                // previous values.
                blast_position1 = false;
                blast_position2 = false;
                blast_position3 = false;
                blast_position4 = false;
                blast_position5 = false;
                blast_position6 = false;
                blast_position7 = false;
                blast_position8 = false;
                blast_position9 = false;
                blast_position10 = true;


            }

        }
    }
}
