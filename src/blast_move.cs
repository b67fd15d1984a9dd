/*
 * Moves three beam pieces, told apart by object name, forward on either hit button and back on the
 * fail button. Each piece runs its own copy, but all share the static levels and flags, so one
 * press moves all three. The copy that finds all three flags raised clears them and resets a
 * counter on ramdonbotton.
 */
using UnityEngine;

public class blast_move : MonoBehaviour {
	private Rigidbody2D rb;
	public static float hit_level;
	public static float miss_level;
	public static int blast2_flag;
	public static int blast1_flag;
	public static int choqueblast_flag;
	public static int blast2_miss_flag;
	public static int blast1_miss_flag;
	public static int choqueblast_miss_flag;
	public static bool tap_hit;
	public static bool tap_miss;
	public static bool tap_hit_right, tap_hit_left;

	void Start () {
		rb = GetComponent<Rigidbody2D>();

	}

	void Update () {

		// The side flags set here are never cleared in this class.
		if (UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonDown("botonx")) {
			tap_hit = true;
			tap_hit_right = true;
			audio_manager.tap_sound = true;
			move_kamehame_forward ();

		}
		if (UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonDown("boton0")) {
			tap_hit = true;
			tap_hit_left = true;
			audio_manager.tap_sound = true;
			move_kamehame_forward ();

		}
		if (UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonDown("botonFail")) {
			tap_miss = true;
			move_kamehame_backward ();

		}
	}

	public void move_kamehame_forward(){
		if(gameObject.name == "blast_section2"){
			blast2_flag = 1;

			// Section 2 shrinks in x by scalex times hit_level while section 1 grows by the same
			// amount; both shift right by movex times hit_level.
			rb.transform.localScale += new Vector3((CatControlScript.scalex * -1 )* hit_level , 0f);
			rb.transform.position += new Vector3(CatControlScript.movex  * hit_level, 0f, 0f);
		}
		if(gameObject.name == "blast_section1"){
			blast1_flag = 1;

				rb.transform.localScale += new Vector3((CatControlScript.scalex )* hit_level , 0f);
				rb.transform.position += new Vector3(CatControlScript.movex  * hit_level, 0f, 0f);
		}
		if(gameObject.name == "choqueBlast"){
			choqueblast_flag = 1;

			// movex is raised for this one step, then set to 0.15 whatever it held before; with
			// hit_level 1 the piece moves 0.3 in x.
			CatControlScript.movex = 0.3f;
			rb.transform.position += new Vector3(CatControlScript.movex * hit_level, 0f, 0f);
			CatControlScript.movex = 0.15f;
		}
	// Passes only once all three pieces have run this method since the last reset.
	if(blast2_flag == 1 & blast1_flag == 1 & choqueblast_flag == 1){
			blast2_flag = 0;
			blast1_flag = 0;
			choqueblast_flag = 0;

			ramdonbotton.button_hit2 = 0;
		}
	}

	public void move_kamehame_backward(){
		if(gameObject.name == "blast_section2"){
			blast2_miss_flag = 1;

			// Mirrors the forward case: section 2 grows, section 1 shrinks, and both shift left.
			rb.transform.localScale += new Vector3((CatControlScript.scalex ) * miss_level , 0f);
			rb.transform.position += new Vector3(CatControlScript.movex * -1 * miss_level, 0f, 0f);
		}
		if(gameObject.name == "blast_section1"){
			blast1_miss_flag = 1;

			rb.transform.localScale += new Vector3((CatControlScript.scalex * -1)* miss_level , 0f);
			rb.transform.position += new Vector3(CatControlScript.movex * -1 * miss_level, 0f, 0f);
		}
		if(gameObject.name == "choqueBlast"){
			choqueblast_miss_flag = 1;

			CatControlScript.movex = 0.3f;
			rb.transform.position += new Vector3(CatControlScript.movex * -1 * miss_level, 0f, 0f);
			CatControlScript.movex = 0.15f;

		}
		if(blast2_miss_flag == 1 & blast1_miss_flag == 1 & choqueblast_miss_flag == 1){
			blast2_miss_flag = 0;
			blast1_miss_flag = 0;
			choqueblast_miss_flag = 0;

			ramdonbotton.button_miss2 = 0;
		}
	}


}
