/*
 * Drives the character attack sequences each frame by watching static flags on Level1_v1, starting
 * a timed charge phase and then running a release phase once its countdown runs out. Each phase
 * switches Animator states, sprite sorting orders and rush-effect positions. It also raises static
 * audio flags that audio_manager consumes. The enemy sequences run on every instance, while the
 * player animations run only on the object named gkn_kame_charge5. A sequence can only start while
 * its claim counter (animcount or animcount2) is 0, and setting that counter to 1 stops it
 * restarting on later frames.
 */
using UnityEngine;

public class animator1_manager : MonoBehaviour
{
    private Animator animator1; 

	private Rigidbody2D rb;

    private GameObject anime_rush_player2;
    private GameObject anime_rush_player1;
    private GameObject gkn_kame_charge5;
    private GameObject player2;
    private GameObject blast_section2;
    private GameObject blast_section1;
    private GameObject choqueBlast;
    private GameObject ElectricBeam;
    private GameObject kamehame1;
    private GameObject point_light1;

    /// <summary>
    /// These are static, so every instance shares them: the first instance to see a start flag sets
    /// one to 1 and the others skip that sequence. animcount guards player sequences and animcount2
    /// guards enemy ones.
    /// </summary>
    public static int animcount; 
    public static int animcount2; 

    /// <summary>
    /// Countdown seconds: tiempo serves the enemy sequences and the regular player sequence, and
    /// tiempo2 serves only the opening player sequence in initial_kamehame.
    /// </summary>
    private float tiempo;
    private float tiempo2;

    /// <summary>
    /// Set when the matching countdown drops below zero and cleared when a release phase consumes
    /// it. It is per instance, so only the instance that started the countdown can run that
    /// release.
    /// </summary>
    bool timeout_ready; 
    bool timeout_ready2; 
    /// <summary>
    /// Handshake with audio_manager for kame_charge_audio, kame_fire_audio and enemy_charge_audio:
    /// it is set to 1 right before the flag is raised, and audio_manager plays the clip only while
    /// it is 1 and then sets it to 2, so each raise plays once.
    /// </summary>
    public static int audio_count = 1; 

    private int inicia_cuentaregresiva;
    private int inicia_cuentaregresiva2;

    /// <summary>
    /// True between a sequence's charge phase and its release phase; the release branches require
    /// it, so a timeout alone cannot trigger a release.
    /// </summary>
    private bool bandera_segunda_animacion;
    private bool bandera_segunda_animacion2;

    public static bool bandera_enable_kame_charge;
    public static bool bandera_enable_kame_charge_enemy;
    public static bool kame_charge_audio;
    public static bool enemy_charge_audio;
    public static bool kame_fire_audio;

    /// <summary>
    /// Static; true during any sequence's charge phase and cleared on its release.
    /// </summary>
    public static bool bandera_animacion_en_proceso;

    // Use this for initialization
    void Start()
    {
        animator1 = GetComponent<Animator>();
        anime_rush_player2 = GameObject.Find("anime_rush_player2");
        anime_rush_player1 = GameObject.Find("anime_rush_player1");
        gkn_kame_charge5 = GameObject.Find("gkn_kame_charge5");
        player2 = GameObject.Find("player2");
        blast_section1 = GameObject.Find("blast_section1");
        blast_section2 = GameObject.Find("blast_section2");
        choqueBlast = GameObject.Find("choqueBlast");
        kamehame1 = GameObject.Find("kamehame1");
        ElectricBeam= GameObject.Find("ElectricBeam");
        point_light1 = GameObject.Find("point_light1");
        //Se coloca en cero el contador de animacion para que no se ejecute la animacion de choque con los puntos de Kme
        animcount = 0;
        animcount2 = 0;
    }

    /// <summary>
    /// The countdowns tick first, so a timeout reached this frame is handled by the release checks
    /// below in the same frame.
    /// </summary>
    void Update()
    {
        //Si se el valor de la varible iniciar cuenta regresiva cambia a 1
        //Esta linea se inicia la cuenta regrsiva
        if (inicia_cuentaregresiva == 1)
        {
            //Se resta el tiempo pasado al tiempo inicial del contador
            tiempo -= Time.deltaTime;

            //Cuando el tiempo sea menor a cero
            if (tiempo < 0)
            {
                // Example: tiempo = 2.5 at about 60 frames per second (deltaTime ≈ 0.0167) goes
                // negative after roughly 150 frames.
                timeout_ready = true;
                inicia_cuentaregresiva = 0;
            }

        }
        if (inicia_cuentaregresiva2 == 1)
        {
            //Se resta el tiempo pasado al tiempo inicial del contador
            tiempo2 -= Time.deltaTime;

            //Cuando el tiempo sea menor a cero
            if (tiempo2 < 0)
            {
                timeout_ready2 = true;
                inicia_cuentaregresiva2 = 0;
            }

        }

        //Manejo de animacion del personaje enemigo cuando recibe una anotación
        if (Level1_v1.bandera_enable_kame_charge_enemy == true && animcount2 == 0)
        {
			// Enemy charge start, entered by whichever instance first sees the Level1_v1 flag
			// while animcount2 is 0. It lifts player2 to sorting order 5 and starts a 2.5 second
			// countdown on tiempo.
			Level1_v1.texto_enemy = Level1_v1.texto_counter_attack_player2;
			bandera_animacion_en_proceso = true;
			bandera_enable_kame_charge_enemy = true;
			animcount2 = 1;
            player2.GetComponent<SpriteRenderer>().sortingOrder = 5;
            //Activo animacion de rush
            anime_rush_player2.transform.position = new Vector3(-0.3f, 1.9f, 0);

            audio_count = 1;
            enemy_charge_audio = true;
            tiempo = 2.5f;
            inicia_cuentaregresiva = 1;
            bandera_segunda_animacion2 = true;
        }
        else if(Level1_v1.bandera_enable_kame_charge_enemy == true && bandera_segunda_animacion2 == true && timeout_ready == true)
        {
            //Detengo cuenta regresiva
            audio_count = 1;
            // The Level1_v1 flag stays true across frames, so clearing bandera_segunda_animacion2
            // and timeout_ready here is what keeps this release from repeating; animcount2 stays
            // at 1.
            Level1_v1.counter_attack1_audio = true;
            Level1_v1.texto_enemy = string.Empty;
            timeout_ready = false;
            bandera_segunda_animacion2 = false;
            player2.GetComponent<SpriteRenderer>().sortingOrder = 2;
            // Parks the rush effect at y=-35, far from its shown position at y=1.9, after player2
            // has been returned to sorting order 2.
            anime_rush_player2.transform.position = new Vector3(-0.3f, -35f, 0);
            bandera_animacion_en_proceso = false;
            Level1_v1.desplazar_choque = true;
        }
        //Cuando la animacion aciva sea gkn_kame_chage5
        if (gameObject.name == "gkn_kame_charge5")
        {
            // When animacion_number is 5 the gkn+goah clips are chosen instead of the gkn ones.
            // Play with layer -1 and time 0 restarts the named state from its beginning.
            if (Level1_v1.enable_gkn_kame_charge == true && animcount == 0)
            {
				Level1_v1.texto_player1 =     Level1_v1.texto_counter_attack_player1;
				bandera_animacion_en_proceso = true;
                bandera_enable_kame_charge = true;
                animcount = 1;
                gkn_kame_charge5.GetComponent<SpriteRenderer>().sortingOrder = 5;
                //Activo animacion de rush
                anime_rush_player1.transform.position = new Vector3(-0.3f, 8.4f, 0);
                //se lanza la animacion
                if (level1_constants.animacion_number == 5)
                    animator1.Play("gkn+goah_kame_charge", -1, 0f);
                else
                    animator1.Play("gkn_kame_charge", -1, 0f);

                //Uso audio
                audio_count = 1;
                kame_charge_audio = true;
                // Shares tiempo and timeout_ready with the enemy sequence above; the enemy release
                // runs earlier in Update and clears timeout_ready when both are pending on this
                // instance.
                tiempo = 3.0f;
                inicia_cuentaregresiva = 1;
                bandera_segunda_animacion = true;

                // Controls stay disabled through the 3 second charge and are re-enabled by the
                // release branch.
                Level1_v1.disable_all_controls = true;
            }

            if (Level1_v1.enable_gkn_kame_charge == true && bandera_segunda_animacion == true && timeout_ready == true)
            {
				Level1_v1.texto_player1 = string.Empty;
				timeout_ready = false;
				bandera_segunda_animacion = false;
                bandera_enable_kame_charge = false;
                if (level1_constants.animacion_number == 5)
                    animator1.Play("gkn+goah_shoot", -1, 0f);
                else
                    animator1.Play("gkn_kame_shoot", -1, 0f);
               
                // The release drops the sprite to sorting order 0 and parks the rush effect at
                // y=-35.8.
                gkn_kame_charge5.GetComponent<SpriteRenderer>().sortingOrder = 0;
                anime_rush_player1.transform.position = new Vector3(-0.3f, -35.8f, 0);
                bandera_animacion_en_proceso = false;
                Level1_v1.desplazar_choque_derecha2 = true;

                //Uso audio
                audio_count = 1;
                kame_fire_audio = true;

                Level1_v1.disable_all_controls = false;

            }

            // The win and lose flags are one-shot: the pose plays and the flag is cleared in the
            // same frame.
            if (Level1_v1.player_win_animation == true)
            {
                animator1.Play("gkn_standby", -1, 0f);
                Level1_v1.player_win_animation = false;
            }
            if (Level1_v1.player_lose_animation == true)
            {
                animator1.Play("gkn_losepose1", -1, 0f);
                Level1_v1.player_lose_animation = false;
            }
        }

        //Animacion de kamehameha inicial
        initial_kamehame();

    }     //Funcion que se ejecuta en el primer disparo

    /// <summary>
    /// Handles the opening exchange and is called at the end of every Update. Its enemy part
    /// follows the one in Update with a 3 second countdown and no rush effect. Its player part uses
    /// tiempo2 and timeout_ready2, so it does not share a timer with the regular sequences.
    /// </summary>
    void initial_kamehame()
    {
        //Manejo de animacion del personaje enemigo cuando recibe lo ataque inicial
        if (Level1_v1.bandera_initial_kamahame == true && animcount2 == 0)
        {
            bandera_animacion_en_proceso = true;
            bandera_enable_kame_charge_enemy = true;
            animcount2 = 1;
            player2.GetComponent<SpriteRenderer>().sortingOrder = 5;
            audio_count = 1;
            enemy_charge_audio = true;
            tiempo = 3.0f;
            inicia_cuentaregresiva = 1;
            bandera_segunda_animacion2 = true;
        }
        else if (Level1_v1.bandera_initial_kamahame == true && bandera_segunda_animacion2 == true && timeout_ready == true)
        {
            //Detengo cuenta regresiva
            Level1_v1.texto_enemy = string.Empty;
            timeout_ready = false;
            bandera_segunda_animacion2 = false;
            player2.GetComponent<SpriteRenderer>().sortingOrder = 2;
            bandera_animacion_en_proceso = false;
            Level1_v1.desplazar_choque_initial = true;
            audio_count = 1;
            Level1_v1.counter_attack1_audio = true;
        }
        // Once blast_section2 reaches local x ≤ -1.8, animcount2 returns to 0 and the opening flag
        // clears. Apart from Start, this is the only place in this file that resets animcount2.
        if (Level1_v1.desplazar_choque_initial == true)
        {
            //Cuando el objeto se desplace por el mapa
            if (blast_section2.transform.localPosition.x <= -1.8f)
            {
                Level1_v1.desplazar_choque_initial = false;
                animcount2 = 0;
                Level1_v1.bandera_initial_kamahame = false;
                choqueBlast.transform.position = new Vector3(-3.06f, -1.81f , 0);
            }
        }

        //Cuando la animacion aciva sea gkn_kame_chage5
        if (gameObject.name == "gkn_kame_charge5")
        {
            // The opening player charge always uses the gkn clip without checking
            // animacion_number, and it uses sorting order 4 rather than 5.
            if (Level1_v1.bandera_initial_kamahame2 == true && animcount == 0)
            {
                Level1_v1.disable_all_controls = true;
				bandera_animacion_en_proceso = true;
                bandera_enable_kame_charge = true;
                animcount = 1;
                gkn_kame_charge5.GetComponent<SpriteRenderer>().sortingOrder = 4;
                //se lanza la animacion
                animator1.Play("gkn_kame_charge", -1, 0f);

                //Uso audio
                audio_count = 1;
                kame_charge_audio = true;
                tiempo2 = 3.0f;
                inicia_cuentaregresiva2 = 1;
                bandera_segunda_animacion = true;
			}

            // Clearing bandera_segunda_animacion is what stops this release from rerunning,
            // because timeout_ready2 is left true here.
            if (Level1_v1.bandera_initial_kamahame2 == true && bandera_segunda_animacion == true && timeout_ready2 == true)
            {
                Level1_v1.disable_all_controls = false;
                Level1_v1.texto_player1 = string.Empty;
                bandera_segunda_animacion = false;
                bandera_enable_kame_charge = false;
                animator1.Play("gkn_kame_shoot", -1, 0f);
                gkn_kame_charge5.GetComponent<SpriteRenderer>().sortingOrder = 0;
                bandera_animacion_en_proceso = false;
                Level1_v1.desplazar_choque_derecha2_initial = true;

                //comienzo a desplazar los puntos en posiciones especificas
                ElectricBeam.transform.localPosition=new Vector3(-0.973f, 0.213f, 0);
                kamehame1.transform.localPosition=new Vector3(-0.649f, 0.31f, 0);
                point_light1.transform.localPosition=new Vector3(-0.935f, 0.233f, -0.05382343f);
                
                //Uso audio
                audio_count = 1;
                kame_fire_audio = true;

            }
            //Desplazar huellas de kme derecha
            if (Level1_v1.bandera_initial_kamahame2 == true)
            {
                // The opening ends when blast_section1 is scaled to about 5.625 on x; this resets
                // animcount, the player's counter.
                if (blast_section1.transform.localScale.x >= 5.625001f)
                {
                    // Resetting animcount to 0 lets the regular player charge in Update start
                    // again.
                    Level1_v1.desplazar_choque_derecha2_initial = false;
                    animcount = 0;
                    Level1_v1.bandera_initial_kamahame2 = false;
                }
            }
         
        }
    }
}
