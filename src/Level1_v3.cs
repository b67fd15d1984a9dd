/*
 * Runs one battle frame by frame through its public statics, with a three-stage transformation
 * cycle in place of Level1_v1's combos and countdown. Start resets every static and finds the
 * clash pieces, texts and bar; Update starts the fight once both opening flags are cleared. The
 * clash reaching zone 2 from stage 0 begins the cycle: a countdown for filling the bar, a fixed 2
 * s transformation, then a timed transformed stage, after which the clash may start the cycle
 * again. Shots, step sizes from level3_constants, stream relays and the zone 10 and zone 1 endings
 * work as in the other controllers.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

/// <summary>
/// Battle controller of the transformation levels, in the shape of Level1_v1, with the values
/// Menu_script1 put in level3_constants. Pushed back into zone 2, the player must smash push_boton1
/// and push_boton2 to fill the bar before the countdown ends; then transforms, fires the form's beam
/// and stays transformed for tiempo_regresivo_SSJ seconds.
/// </summary>
public class Level1_v3 : MonoBehaviour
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
    public static bool final_win_flag;
    /// <summary>
    /// Folded into the controls check in Update. It is raised when the transformed stage begins and
    /// set back to false only in Start.
    /// </summary>
    public static bool parche1_desactiva_controls;
    public static bool player_standby_animation;
    public static bool player_standby_animation2;
    public static bool bandera_tranformar_SSJ_etapa2;
    public static bool bandera_tranformar_SSJ_animation;
    public static bool fin_transformacion_SSJ;
    public static bool bandera_animation_ki_effect_normal;
    public static bool bandera_animation_ki_normal_desactivar;
    public static bool bandera_animation_electric_effect;
    public static bool bandera_animation_electric_effect_desactivar;
    public static bool ki_Burts_audio;
    public static bool ki_electric_audio;
    public static bool ki_electric_audio_stop;
    public static bool ki1_effect_desactivar;
    public static string texto_player1;
    public static string texto_enemy;
    public static string texto_counter_attack_player1;
    public static string texto_counter_attack_player2;

    blast_move blast_section1;
    blast_move blast_section2;
    blast_move choqueBlast;
    Text texto_jugador;
    Text texto_enemigo;
    Text texto_tiempo;
    GameObject barra_SSJ;

    bool batalla_iniciada;
    bool batalla_terminada;
    /// <summary>
    /// 0 not transformed, 1 smash phase, 2 transforming, 3 transformed.
    /// </summary>
    int etapa_SSJ;
    /// <summary>
    /// Shared by the stages: first the smash countdown, then the 2 s of transformation, then the
    /// transformed stage's duration.
    /// </summary>
    float tiempo;
    /// <summary>
    /// Sum of hit_level_Bar over the presses of the smash phase, used directly as the bar's x
    /// scale.
    /// </summary>
    float carga_barra;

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
        final_win_flag = false;
        parche1_desactiva_controls = false;
        player_standby_animation = false;
        player_standby_animation2 = false;
        bandera_tranformar_SSJ_etapa2 = false;
        bandera_tranformar_SSJ_animation = false;
        fin_transformacion_SSJ = false;
        bandera_animation_ki_effect_normal = false;
        bandera_animation_ki_normal_desactivar = false;
        bandera_animation_electric_effect = false;
        bandera_animation_electric_effect_desactivar = false;
        ki_Burts_audio = false;
        ki_electric_audio = false;
        ki_electric_audio_stop = false;
        ki1_effect_desactivar = false;
        texto_player1 = string.Empty;
        texto_enemy = string.Empty;
        // Copied from level3_constants, which must already hold the level's values when this Start
        // runs.
        texto_counter_attack_player1 = level3_constants.texto_counter_attack_player1;
        texto_counter_attack_player2 = level3_constants.texto_counter_attack_player2;

        blast_section1 = GameObject.Find("blast_section1").GetComponent<blast_move>();
        blast_section2 = GameObject.Find("blast_section2").GetComponent<blast_move>();
        choqueBlast = GameObject.Find("choqueBlast").GetComponent<blast_move>();
        texto_jugador = GameObject.Find("texto_player1").GetComponent<Text>();
        texto_enemigo = GameObject.Find("texto_enemy").GetComponent<Text>();
        texto_tiempo = GameObject.Find("tiempo").GetComponent<Text>();
        // barra_SSJ is built only for type 3; without it Find returns null and the first smash
        // phase throws.
        barra_SSJ = GameObject.Find("barra_SSJ");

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

        // Runs once. No countdown starts here: tiempo is set only when a stage of the cycle
        // begins.
        if (batalla_iniciada == false && bandera_initial_kamahame == false && bandera_initial_kamahame2 == false)
        {
            batalla_iniciada = true;
            CatControlScript.cpu_level = level3_constants.cpu_level;
        }
        bool en_combate = batalla_iniciada == true && batalla_terminada == false;

        // Zones are read before the shots, so a shot's own frame does not start another charge.
        if (en_combate)
        {
            if (CatControlScript.blast_position9 == true && bandera_enable_kame_charge_enemy == false)
            {
                bandera_enable_kame_charge_enemy = true;
            }
            // Only stage 0 lets zone 2 start the cycle, so stages 1 to 3 ignore it, and the clash
            // can start the cycle again once stage 3 ends.
            if (CatControlScript.blast_position2 == true && etapa_SSJ == 0)
            {
                inicia_fase_SSJ();
            }
        }

        // Shots: five hits' worth of the level's hit_level, through blast_move's own steps.
        if (en_combate && desplazar_choque_derecha2 == true)
        {
            desplazar_choque_derecha2 = false;
            // Five times hit_level for this one push; the normal step sizes are put back below in
            // the same frame.
            blast_move.hit_level = 5 * level3_constants.hit_level;
            mover_choque(true);
            enable_gkn_kame_charge = false;
            animator1_manager1_v3.animcount = 0;
            audio_count = 1;
            explosion1_audio = true;
        }
        if (en_combate && desplazar_choque == true)
        {
            desplazar_choque = false;
            blast_move.miss_level = 5 * level3_constants.hit_level;
            mover_choque(false);
            bandera_enable_kame_charge_enemy = false;
            animator1_manager1_v3.animcount2 = 0;
            audio_count = 1;
        }

        // Besides disable_all_controls, parche1_desactiva_controls also holds both step sizes at
        // 0.
        bool controles = en_combate && disable_all_controls == false && parche1_desactiva_controls == false;
        blast_move.hit_level = controles ? level3_constants.hit_level : 0f;
        blast_move.miss_level = controles ? level3_constants.miss_level : 0f;
        // Stream results only push here; this controller counts no misses or combos.
        if (ramdonbotton.button_hit2 == 1)
        {
            mover_choque(true);
        }
        if (ramdonbotton.button_miss2 == 1)
        {
            mover_choque(false);
        }
        if (en_combate == false)
            return;

        if (etapa_SSJ == 1)
        {
            // Smash phase: each press fills the bar; the countdown running out loses.
            texto_player1 = level3_constants.texto_SSJ;
            tiempo -= Time.deltaTime;
            texto_tiempo.text = ((int)tiempo).ToString();
            // Either button counts, but only once per frame even if both go down together. With
            // hit_level_Bar 0.1 and bar_level 1, ten pressed frames fill the bar.
            if (CrossPlatformInputManager.GetButtonDown("push_boton1") || CrossPlatformInputManager.GetButtonDown("push_boton2"))
            {
                carga_barra += level3_constants.hit_level_Bar;
                // Only x changes, so the bar grows sideways and keeps its current y and z.
                barra_SSJ.transform.localScale = new Vector3(carga_barra, barra_SSJ.transform.localScale.y, barra_SSJ.transform.localScale.z);
                // Raised on the first press, and it stays up until the next cycle begins.
                bandera_tranformar_SSJ_etapa2 = true;
            }
            // The fill is checked before the countdown, so a press that fills the bar wins even on
            // the frame when time runs out.
            if (carga_barra >= level3_constants.bar_level)
            {
                etapa_SSJ = 2;
                // Stage 2 lasts a fixed 2 s, with the transformation's animation, sound and effect
                // flags raised together.
                tiempo = 2f;
                animator1_manager1_v3.animcount = 0;
                bandera_tranformar_SSJ_animation = true;
                ki_Burts_audio = true;
                ki1_effect = true;
                bandera_animation_ki_normal_desactivar = true;
                bandera_animation_electric_effect = true;
                ki_electric_audio = true;
            }
            else if (tiempo <= 0)
            {
                // The return skips the zone checks below, so a lost smash phase cannot also end as
                // a win.
                fin_batalla(false);
                return;
            }
        }
        else if (etapa_SSJ == 2)
        {
            // This countdown is not shown; texto_tiempo keeps the last smash-phase value.
            tiempo -= Time.deltaTime;
            if (tiempo <= 0)
            {
                // Transformed: the layout goes back and the form's beam is charged at once.
                etapa_SSJ = 3;
                // The CPU level, held at 0 since the cycle began, is restored here, together with
                // the transformed stage's own countdown.
                tiempo = level3_constants.tiempo_regresivo_SSJ;
                bandera_tranformar_SSJ_animation = false;
                fin_transformacion_SSJ = true;
                animator1_manager1_v3.animcount = 0;
                enable_gkn_kame_charge = true;
                parche1_desactiva_controls = true;
                CatControlScript.cpu_level = level3_constants.cpu_level;
            }
        }
        else if (etapa_SSJ == 3)
        {
            tiempo -= Time.deltaTime;
            texto_tiempo.text = ((int)tiempo).ToString();
            if (tiempo <= 0)
            {
                // Returns to stage 0, raising the stop and desactivar flags for the electric sound
                // and effects and the second stand-by flag; zone 2 can now restart the cycle.
                etapa_SSJ = 0;
                ki_electric_audio_stop = true;
                bandera_animation_electric_effect_desactivar = true;
                ki1_effect_desactivar = true;
                animator1_manager1_v3.animcount5 = 0;
                player_standby_animation2 = true;
            }
        }

        // Zone 10 is checked first, so it wins if both zone flags are up.
        if (CatControlScript.blast_position10 == true)
            fin_batalla(true);
        else if (CatControlScript.blast_position1 == true)
            fin_batalla(false);
    }

    /// <summary>
    /// Starts stage 1. The CPU level drops to 0 for the whole smash phase, and the flags and
    /// animator counters left from an earlier cycle are cleared. The bar is emptied before the
    /// countdown from tiempo_regresivo begins.
    /// </summary>
    void inicia_fase_SSJ()
    {
        etapa_SSJ = 1;
        CatControlScript.cpu_level = 0;
        bandera_tranformar_SSJ_etapa2 = false;
        bandera_tranformar_SSJ_animation = false;
        fin_transformacion_SSJ = false;
        player_standby_animation2 = false;
        animator1_manager1_v3.animcount = 0;
        animator1_manager1_v3.animcount3 = 0;
        animator1_manager1_v3.animcount4 = 0;
        animator1_manager1_v3.animcount5 = 0;
        player_standby_animation = true;
        bandera_animation_ki_effect_normal = true;
        tiempo = level3_constants.tiempo_regresivo;
        carga_barra = 0f;
        // The bar's x scale goes back to 0 to match carga_barra.
        barra_SSJ.transform.localScale = new Vector3(0f, barra_SSJ.transform.localScale.y, barra_SSJ.transform.localScale.z);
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
    /// Runs at most once, since batalla_terminada makes en_combate false from the next frame. The
    /// CPU level and step sizes go to 0, and only a win is recorded through control_avance_sagas.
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
            final_win_flag = true;
            player_win_animation = true;
            win_music = true;
            particle_manage1_v3.bandera_win = true;
            control_avance_sagas.registro_nivel_ganado();
        }
        else
        {
            player_lose_animation = true;
            lose_music = true;
            particle_manage1_v3.bandera_lose = true;
            player1_stunning_start = true;
        }
    }
}
