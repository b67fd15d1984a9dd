/*
 * Runs one battle frame by frame through its public statics, like Level1_v1 but with no stream,
 * countdown or tutorial. Start resets the statics, finds the clash pieces and the two texts, plays
 * the planet effect if it is enabled, and raises both opening flags; Update starts the fight once
 * they are cleared. During the fight the clash's zone, read from CatControlScript, starts the
 * charges. Pending shots become five-fold pushes, blast_move's step sizes follow level2_constants,
 * and the battle ends only when the clash reaches zone 10 or zone 1.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Battle controller of the tap levels, in the shape of Level1_v1: the taps go straight to
/// blast_move with the values Menu_script1 put in level2_constants, and the clash's zone starts the
/// player's rescue charge (zone 2) and the enemy's counter (zone 9).
/// </summary>
public class Level1_v2 : MonoBehaviour
{
    public static int audio_count = 1;
    public static bool bandera_initial_kamahame;
    public static bool bandera_initial_kamahame2;
    public static bool desplazar_choque_initial;
    public static bool desplazar_choque_derecha2_initial;
    public static bool desplazar_choque;
    public static bool desplazar_choque_derecha2;
    public static bool enable_gkn_kame_charge;
    public static bool bandera_enable_kame_charge_enemy;
    public static bool disable_all_controls;
    public static bool counter_attack1_audio;
    public static bool explosion1_audio;
    public static bool stop_battle_music;
    public static bool win_music;
    public static bool lose_music;
    public static bool player_win_animation;
    public static bool player_lose_animation;
    public static bool player1_stunning_start;
    public static bool ki1_effect;
    public static string texto_player1;
    public static string texto_enemy;
    /// <summary>
    /// Unlike in the other two controllers, these two texts are set here, and Start never assigns
    /// them.
    /// </summary>
    public static string texto_counter_attack_player1 = "Rescue Energy!!\n  Push Back .!!";
    public static string texto_counter_attack_player2 = "Too Slow!!\n  Take this!!  ";

    blast_move blast_section1;
    blast_move blast_section2;
    blast_move choqueBlast;
    Text texto_jugador;
    Text texto_enemigo;

    /// <summary>
    /// Set the same way as in Level1_v1; together they give en_combate.
    /// </summary>
    bool batalla_iniciada;
    bool batalla_terminada;

    void Start()
    {
        // Statics outlive a scene load, so every flag is put back to its default here.
        audio_count = 1;
        bandera_initial_kamahame = false;
        bandera_initial_kamahame2 = false;
        desplazar_choque_initial = false;
        desplazar_choque_derecha2_initial = false;
        desplazar_choque = false;
        desplazar_choque_derecha2 = false;
        enable_gkn_kame_charge = false;
        bandera_enable_kame_charge_enemy = false;
        disable_all_controls = false;
        counter_attack1_audio = false;
        explosion1_audio = false;
        stop_battle_music = false;
        win_music = false;
        lose_music = false;
        player_win_animation = false;
        player_lose_animation = false;
        player1_stunning_start = false;
        ki1_effect = false;
        texto_player1 = string.Empty;
        texto_enemy = string.Empty;

        blast_section1 = GameObject.Find("blast_section1").GetComponent<blast_move>();
        blast_section2 = GameObject.Find("blast_section2").GetComponent<blast_move>();
        choqueBlast = GameObject.Find("choqueBlast").GetComponent<blast_move>();
        // There is no tiempo lookup, since escenas builds no tiempo text for type 2.
        texto_jugador = GameObject.Find("texto_player1").GetComponent<Text>();
        texto_enemigo = GameObject.Find("texto_enemy").GetComponent<Text>();
        // Played once at Start, and only when habilitar_efecto_planeta is set; escenas builds
        // efecto_planeta only for type 2.
        if (level2_constants.habilitar_efecto_planeta)
            GameObject.Find("efecto_planeta").GetComponent<ParticleSystem>().Play();

        //Inicia el intercambio inicial de kamehame
        bandera_initial_kamahame = true;
        bandera_initial_kamahame2 = true;
    }

    void Update()
    {
        texto_jugador.text = texto_player1;
        texto_enemigo.text = texto_enemy;

        // Opening moves, as in Level1_v1: the enemy's ends before the player's.
        if (desplazar_choque_initial == true)
        {
            audio_count = 1;
            blast_section2.transform.localPosition += new Vector3(-2f * Time.deltaTime, 0f, 0f);
        }
        if (desplazar_choque_derecha2_initial == true)
        {
            blast_section1.transform.localScale += new Vector3(4.625f * Time.deltaTime, 0f);
        }

        // Runs once. Unlike Level1_v1 there is no countdown to start, only the CPU level.
        if (batalla_iniciada == false && bandera_initial_kamahame == false && bandera_initial_kamahame2 == false)
        {
            batalla_iniciada = true;
            CatControlScript.cpu_level = level2_constants.cpu_level;
        }
        bool en_combate = batalla_iniciada == true && batalla_terminada == false;

        // Zones are read before the shots, so a shot's own frame does not start another charge.
        if (en_combate)
        {
            // A charge starts only when none is running. A shot clears enable_gkn_kame_charge, so
            // if the clash is still in zone 2 on the next frame, a new charge starts.
            if (CatControlScript.blast_position2 == true && enable_gkn_kame_charge == false)
            {
                animator1_manager1_v2.animcount = 0;
                enable_gkn_kame_charge = true;
                ki1_effect = true;
            }
            // The enemy's counter works the same way in zone 9, and its shot clears the flag
            // again.
            if (CatControlScript.blast_position9 == true && bandera_enable_kame_charge_enemy == false)
            {
                bandera_enable_kame_charge_enemy = true;
            }
        }

        // Shots: five hits' worth of the level's hit_level, through blast_move's own steps.
        if (en_combate && desplazar_choque_derecha2 == true)
        {
            desplazar_choque_derecha2 = false;
            // Five times hit_level for this one push, so 0.3 becomes 1.5; the normal value is put
            // back a few lines below in the same frame.
            blast_move.hit_level = 5 * level2_constants.hit_level;
            mover_choque(true);
            enable_gkn_kame_charge = false;
            animator1_manager1_v2.animcount = 0;
            audio_count = 1;
            explosion1_audio = true;
        }
        if (en_combate && desplazar_choque == true)
        {
            desplazar_choque = false;
            // The enemy's shot also scales hit_level, not miss_level.
            blast_move.miss_level = 5 * level2_constants.hit_level;
            mover_choque(false);
            bandera_enable_kame_charge_enemy = false;
            animator1_manager1_v2.animcount2 = 0;
            audio_count = 1;
        }

        // The taps themselves are read by blast_move.
        bool controles = en_combate && disable_all_controls == false;
        // Both step sizes drop to 0 outside the fight or while disable_all_controls is set.
        blast_move.hit_level = controles ? level2_constants.hit_level : 0f;
        blast_move.miss_level = controles ? level2_constants.miss_level : 0f;
        if (en_combate == false)
            return;

        // With no countdown the fight ends only by zone. Zone 10 is checked first, so it wins if
        // both flags are up.
        if (CatControlScript.blast_position10 == true)
            fin_batalla(true);
        else if (CatControlScript.blast_position1 == true)
            fin_batalla(false);
    }

    void mover_choque(bool adelante)
    {
        foreach (blast_move seccion in new blast_move[] { blast_section1, blast_section2, choqueBlast })
        {
            if (adelante)
                seccion.move_kamehame_forward();
            else
                seccion.move_kamehame_backward();
        }
    }

    /// <summary>
    /// Runs at most once, as batalla_terminada makes en_combate false from the next frame. Unlike
    /// Level1_v1 and Level1_v3 it raises no final_win_flag; only a win is recorded through
    /// control_avance_sagas.
    /// </summary>
    void fin_batalla(bool victoria)
    {
        batalla_terminada = true;
        CatControlScript.cpu_level = 0;
        stop_battle_music = true;
        blast_move.hit_level = 0f;
        blast_move.miss_level = 0f;
        if (victoria)
        {
            player_win_animation = true;
            win_music = true;
            particle_manage1_v2.bandera_win = true;
            control_avance_sagas.registro_nivel_ganado();
        }
        else
        {
            player_lose_animation = true;
            lose_music = true;
            particle_manage1_v2.bandera_lose = true;
            player1_stunning_start = true;
        }
    }
}
