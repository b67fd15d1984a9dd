/*
 * Runs the charge-then-fire attack sequences for both fighters as a per-frame state machine driven
 * by static flags on Level1_v2. Each sequence has two phases. The first frame a request flag is
 * seen with its latch at 0, it raises the sort order, shows text, requests a sound and starts a
 * countdown. Once Update's countdown sets a ready flag, the second phase clears the text, fires
 * and sets a Level1_v2 flag that moves the clash. Player sequences run only on the object named
 * gkn_kame_charge5, and sound requests reach audio_manager1_v2 through the static audio flags and
 * audio_count.
 */
using UnityEngine;

public class animator1_manager1_v2 : MonoBehaviour {

	Animator animator1;
	Rigidbody2D rb;
	GameObject anime_rush_player2;
	GameObject anime_rush_player1;
	GameObject gkn_kame_charge5;
	GameObject player2;
	GameObject blast_section2;
	GameObject blast_section1;
	GameObject choqueBlast;
	GameObject ElectricBeam;
	GameObject kamehame1;
	GameObject point_light1;
	/// <summary>
	/// Static latch for the player's sequence: it is 1 once a charge has started, so the start
	/// branch cannot fire again until it is set back to 0.
	/// </summary>
	public static int animcount;
	/// <summary>
	/// Static latch for the enemy's sequence. Because it is shared by all instances, only the first
	/// instance to see a request starts it.
	/// </summary>
	public static int animcount2;
	/// <summary>
	/// Countdown in seconds shared by the enemy counter attack, the player charge and the enemy's
	/// opening charge. Starting any of them overwrites a countdown in progress.
	/// </summary>
	float tiempo;
	float tiempo2;
	/// <summary>
	/// Each is set by Update when its countdown drops below zero and cleared by the second phase
	/// that consumes it.
	/// </summary>
	bool timeout_ready,timeout_ready2;
	/// <summary>
	/// 1 while the matching countdown runs; Update sets it back to 0 when the countdown expires.
	/// </summary>
	int inicia_cuentaregresiva,inicia_cuentaregresiva2;
	bool bandera_segunda_animacion;
	bool bandera_segunda_animacion2;
	public static bool bandera_enable_kame_charge;
	public static bool bandera_enable_kame_charge_enemy;
	/// <summary>
	/// Handshake with audio_manager1_v2: it is set to 1 together with a sound flag, and the audio
	/// manager sets it to 2 when it plays that sound.
	/// </summary>
	public static int audio_count = 1;
	public static bool kame_charge_audio,enemy_charge_audio,kame_fire_audio;
	/// <summary>
	/// True from the first phase of any sequence until that sequence's second phase.
	/// </summary>
	public static bool bandera_animacion_en_proceso;

	// Use this for initialization
	void Start () {
		
		animator1 = GetComponent<Animator>();
		anime_rush_player2 = GameObject.Find("anime_rush_player2");
		anime_rush_player1 = GameObject.Find("anime_rush_player1");
		gkn_kame_charge5 = GameObject.Find("gkn_kame_charge5");
		player2 = GameObject.Find("player2");
		blast_section1 = GameObject.Find("blast_section1");
		blast_section2 = GameObject.Find("blast_section2");
		choqueBlast = GameObject.Find("choqueBlast");
		kamehame1 = GameObject.Find("kamehame1");
		ElectricBeam = GameObject.Find("ElectricBeam");
		point_light1 = GameObject.Find("point_light1");

		animcount = 0;
		animcount2 = 0;

		}
	

	// Update is called once per frame
	void Update () {

		if(inicia_cuentaregresiva == 1)
		{
			// Example: with tiempo at 2.5 and 60 frames a second, it goes below zero after about
			// 150 frames, and timeout_ready turns true on that frame.
			tiempo -= Time.deltaTime;
			if(tiempo < 0)
			{
			
				timeout_ready = true;
				inicia_cuentaregresiva = 0;
			}
		}
		if(inicia_cuentaregresiva2 == 1)
		{
			tiempo2 -= Time.deltaTime;
			if(tiempo2 < 0)
			{
				timeout_ready2 = true;
				inicia_cuentaregresiva2 = 0;
			}
		}



		// This runs on every object carrying this script. The static animcount2 lets only one
		// instance start the countdown, and only that instance has bandera_segunda_animacion2 set,
		// so only it reaches the second phase.
		if((Level1_v2.bandera_enable_kame_charge_enemy == true) && (animcount2 == 0))
		{
			Level1_v2.texto_enemy = Level1_v2.texto_counter_attack_player2;
			bandera_animacion_en_proceso = true;
			bandera_enable_kame_charge_enemy = true;
			animcount2 = 1;
			player2.GetComponent<SpriteRenderer>().sortingOrder = 5;
			// Brings the rush effect into view; the second phase parks it far below, at y -35.
			anime_rush_player2.transform.position = new Vector3 (-0.3f,1.9f,0);
			audio_count = 1;
			enemy_charge_audio = true;
			tiempo = 2.5f;
			inicia_cuentaregresiva = 1;
			bandera_segunda_animacion2 = true;
		}

		else if((Level1_v2.bandera_enable_kame_charge_enemy == true) && bandera_segunda_animacion2 && timeout_ready)
		{
			
			// Reached only after the 2.5 second countdown. animcount2 stays 1 here, so the start
			// branch cannot run again.
			audio_count = 1;
			Level1_v2.counter_attack1_audio = true;
			Level1_v2.texto_enemy = string.Empty ;
			timeout_ready = false;
			bandera_segunda_animacion2 = false;
			player2.GetComponent<SpriteRenderer>().sortingOrder = 2; //inicia con valor 2
			anime_rush_player2.transform.position = new Vector3 (-0.3f,-35f,0);
			bandera_animacion_en_proceso = false;
			Level1_v2.desplazar_choque = true;
		}
	





		// Player sequences run only on the charge sprite object, whose Animator plays the charge
		// and shoot states.
		if (animator1.gameObject.name == "gkn_kame_charge5") {

			if ((Level1_v2.enable_gkn_kame_charge == true) && (animcount == 0)) {
				Level1_v2.texto_player1 = Level1_v2.texto_counter_attack_player1;
				bandera_animacion_en_proceso = true;
				bandera_enable_kame_charge = true;
				animcount = 1;
				gkn_kame_charge5.GetComponent<SpriteRenderer> ().sortingOrder = 5;
				anime_rush_player1.transform.position = new Vector3 (-0.3f, 8.4f, 0);
				// Restarts the charge state from normalized time 0.
				animator1.Play ("gkn_kame_charge",-1, 0f);
				audio_count = 1;
				kame_charge_audio = true;
				tiempo = 3f;
				inicia_cuentaregresiva = 1;
				bandera_segunda_animacion = true;

				// Player input stays locked for the 3 seconds of charging and is unlocked in the
				// fire phase.
				Level1_v2.disable_all_controls = true;
			}


			if ((Level1_v2.enable_gkn_kame_charge == true) && bandera_segunda_animacion && timeout_ready) {
				
				Level1_v2.texto_player1 = string.Empty ;
				timeout_ready = false;
				bandera_segunda_animacion = false;
				bandera_enable_kame_charge = false;
				animator1.Play ("gkn_kame_shoot",-1, 0f);
				gkn_kame_charge5.GetComponent<SpriteRenderer> ().sortingOrder = 0; 
				anime_rush_player1.transform.position = new Vector3 (-0.3f, -35.8f, 0);
				bandera_animacion_en_proceso = false;
				Level1_v2.desplazar_choque_derecha2 = true;

				audio_count = 1;
				kame_fire_audio = true;

				Level1_v2.disable_all_controls = false;
			}

			// Win and lose requests are one-shot: each flag is cleared after its pose starts, so
			// the pose is not restarted every frame.
			if (Level1_v2.player_win_animation == true) {
				animator1.Play ("gkn_standby",-1, 0f);
				Level1_v2.player_win_animation = false;
			}
			if (Level1_v2.player_lose_animation == true) {
				animator1.Play ("gkn_losepose1",-1, 0f);
				Level1_v2.player_lose_animation = false;
			}

		
		} //fin de if(player1.gameobject.name...)




		initial_kamehame();



	}//fin de void update



	/// <summary>
	/// Drives the opening exchange. The enemy charge uses tiempo, and the player charge uses the
	/// separate tiempo2, so both can count down at once. Each side resets its latch when its blast
	/// reaches its limit.
	/// </summary>
	void initial_kamehame()//animaciones de la segunda publicidad
	{


		if ((Level1_v2.bandera_initial_kamahame == true) && (animcount2 == 0)) {
			
			bandera_animacion_en_proceso = true;
			bandera_enable_kame_charge_enemy = true;
			animcount2 = 1;
			player2.GetComponent<SpriteRenderer>().sortingOrder = 5;
			audio_count = 1;
			enemy_charge_audio = true;
			tiempo = 3f;
			inicia_cuentaregresiva = 1;
			bandera_segunda_animacion2 = true;

		}

		else if ((Level1_v2.bandera_initial_kamahame == true) && bandera_segunda_animacion2 && timeout_ready)
		{

		
			Level1_v2.texto_enemy = string.Empty ;
			timeout_ready = false;
			bandera_segunda_animacion2 = false;
			player2.GetComponent<SpriteRenderer>().sortingOrder = 3;

			bandera_animacion_en_proceso = false;
			Level1_v2.desplazar_choque_initial = true;

			audio_count = 1;
			Level1_v2.counter_attack1_audio = true;
		}


		// Ends the enemy's opening blast once blast_section2 reaches a local x of -1.8 or less. It
		// releases animcount2 and places choqueBlast at a fixed spot.
		if (Level1_v2.desplazar_choque_initial == true) 
		{
			if (blast_section2.transform.localPosition.x <= -1.8f)
			{
				Level1_v2.desplazar_choque_initial = false;
				animcount2 = 0;
				Level1_v2.bandera_initial_kamahame = false;
				choqueBlast.transform.position = new Vector3 (-3.06f, -1.81f, 0);
			}
		}


		if (animator1.gameObject.name == "gkn_kame_charge5") {

			if ((Level1_v2.bandera_initial_kamahame2 == true) && (animcount == 0)) {
			
				Level1_v2.disable_all_controls = true;
				bandera_animacion_en_proceso = true;
				bandera_enable_kame_charge = true;
				animcount = 1;
				gkn_kame_charge5.GetComponent<SpriteRenderer> ().sortingOrder = 4;
				animator1.Play ("gkn_kame_charge",-1, 0f);
				audio_count = 1;
				kame_charge_audio = true;
				tiempo2 = 3f;
				inicia_cuentaregresiva2 = 1;
				bandera_segunda_animacion = true;

			}

			if ((Level1_v2.bandera_initial_kamahame2 == true) && bandera_segunda_animacion && timeout_ready2) {


				Level1_v2.disable_all_controls = false;
				Level1_v2.texto_player1 = string.Empty ;
				bandera_segunda_animacion = false;
				bandera_enable_kame_charge = false;
				animator1.Play ("gkn_kame_shoot",-1, 0f);
				gkn_kame_charge5.GetComponent<SpriteRenderer> ().sortingOrder = 0; 
				bandera_animacion_en_proceso = false;
				Level1_v2.desplazar_choque_derecha2_initial = true;
				// Snaps the beam, the kamehame sprite and the light to their firing positions
				// relative to their parents before the opening shot travels.
				ElectricBeam.transform.localPosition = new Vector3 (-0.973f, 0.213f, 0);
				kamehame1.transform.localPosition = new Vector3 (-0.649f, 0.31f, 0);
				point_light1.transform.localPosition = new Vector3 (-0.935f, 0.233f, -0.05382343f);
				audio_count = 1;
				kame_fire_audio = true;

			}

			if (Level1_v2.bandera_initial_kamahame2 == true) 
			{


				// The player's opening attack ends when blast_section1 has grown to about 5.625 on
				// x, and animcount is reset so the player can charge again.
				if (blast_section1.transform.localScale.x >= 5.625001f)
				{
					Level1_v2.desplazar_choque_derecha2_initial = false;
					animcount = 0;
					Level1_v2.bandera_initial_kamahame2 = false;
				}

			}
		}


	}

}
