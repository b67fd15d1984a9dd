/*
 * Runs one battle frame by frame, using its public statics as the channel to the animator, audio
 * and particle scripts. Start resets every static, finds the clash pieces and texts, and raises
 * both opening flags. Update starts the fight only once both flags are cleared, taking the CPU
 * level and countdown from level1_constants. During the fight each frame turns pending shots into
 * five-fold pushes, sets blast_move's step sizes, and relays stream hits and misses to all three
 * pieces. It also counts misses and flawless streams toward the two charges, and ends the battle
 * on zone 10, zone 1 or time running out.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Battle controller of the symbol-stream levels. It raises the flags that animator1_manager,
/// audio_manager and particle_manage act on, takes up the ones they raise, and turns the stream's
/// hits and misses into pushes of the clash with the values Menu_script1 put in level1_constants.
/// </summary>
public class Level1_v1 : MonoBehaviour
{
    /// <summary>
    /// Set back to 1 on every shot and on every frame of the enemy's opening move.
    /// </summary>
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
    GameObject tutorial;

    /// <summary>
    /// batalla_iniciada turns true once, when both opening flags are down; batalla_terminada turns
    /// true in fin_batalla. Together they give en_combate.
    /// </summary>
    bool batalla_iniciada;
    bool batalla_terminada;
    float tiempo;
    /// <summary>
    /// combos counts streams finished with no miss. errores counts misses toward
    /// Valor_total_Errores and wraps to 0 there. errores_stream counts misses in the current stream
    /// only.
    /// </summary>
    int combos;
    int errores;
    int errores_stream;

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
        texto_player1 = string.Empty;
        texto_enemy = string.Empty;
        // The counter-attack texts are copied from level1_constants, so those fields must already
        // hold the level's values when this Start runs.
        texto_counter_attack_player1 = level1_constants.texto_counter_attack_player1;
        texto_counter_attack_player2 = level1_constants.texto_counter_attack_player2;

        // These lookups need the objects escenas.batalla builds for type 1; a missing name leaves
        // Find returning null, and the GetComponent call then throws.
        blast_section1 = GameObject.Find("blast_section1").GetComponent<blast_move>();
        blast_section2 = GameObject.Find("blast_section2").GetComponent<blast_move>();
        choqueBlast = GameObject.Find("choqueBlast").GetComponent<blast_move>();
        texto_jugador = GameObject.Find("texto_player1").GetComponent<Text>();
        texto_enemigo = GameObject.Find("texto_enemy").GetComponent<Text>();
        texto_tiempo = GameObject.Find("tiempo").GetComponent<Text>();
        tutorial = GameObject.Find("tutorial");
        if (level1_constants.show_tutorial)
            tutorial.transform.localPosition = new Vector3(0f, 0f, 0f);

        //Inicia el intercambio inicial de kamehame
        bandera_initial_kamahame = true;
        // The start check in Update waits for both flags to be cleared, so raising them here is
        // what holds the fight back during the opening.
        bandera_initial_kamahame2 = true;
    }

    void Update()
    {
        texto_jugador.text = texto_player1;
        texto_enemigo.text = texto_enemy;

        // Opening moves: the animator raises them after its 3 s charges and ends them itself, the
        // enemy's (x <= -1.8, about 0.9 s) before the player's (scale >= 5.625, about 1 s).
        if (desplazar_choque_initial == true)
        {
            audio_count = 1;
            blast_section2.transform.localPosition += new Vector3(-2f * Time.deltaTime, 0f, 0f);
        }
        if (desplazar_choque_derecha2_initial == true)
        {
            blast_section1.transform.localScale += new Vector3(4.625f * Time.deltaTime, 0f);
        }

        // Runs once, because batalla_iniciada keeps it from firing again. The tutorial goes back
        // to y 500 whether or not it was shown.
        if (batalla_iniciada == false && bandera_initial_kamahame == false && bandera_initial_kamahame2 == false)
        {
            batalla_iniciada = true;
            CatControlScript.cpu_level = level1_constants.cpu_level;
            tiempo = level1_constants.tiempo_regresivo;
            tutorial.transform.localPosition = new Vector3(0f, 500f, 0f);
        }
        bool en_combate = batalla_iniciada == true && batalla_terminada == false;

        // Shots: five hits' worth of the level's hit_level, through blast_move's own steps.
        if (en_combate && desplazar_choque_derecha2 == true)
        {
            desplazar_choque_derecha2 = false;
            // The shot scales hit_level by five for this one push, so 0.2 becomes 1.0. The lines
            // below put the normal value back in the same frame.
            blast_move.hit_level = 5 * level1_constants.hit_level;
            mover_choque(true);
            enable_gkn_kame_charge = false;
            // Clearing enable_gkn_kame_charge lets the combo count start the next charge.
            animator1_manager.animcount = 0;
            audio_count = 1;
            explosion1_audio = true;
        }
        if (en_combate && desplazar_choque == true)
        {
            desplazar_choque = false;
            // The enemy's shot is also five times hit_level, written into miss_level for the
            // backward push.
            blast_move.miss_level = 5 * level1_constants.hit_level;
            mover_choque(false);
            bandera_enable_kame_charge_enemy = false;
            animator1_manager.animcount2 = 0;
            audio_count = 1;
        }

        // Outside the fight, or with disable_all_controls set, both step sizes are 0, and that is
        // what blast_move gets for every step from here on.
        bool controles = en_combate && disable_all_controls == false;
        blast_move.hit_level = controles ? level1_constants.hit_level : 0f;
        blast_move.miss_level = controles ? level1_constants.miss_level : 0f;
        // Stream results are relayed even outside the fight, with the step sizes zeroed above; the
        // flags are only read here, not cleared.
        if (ramdonbotton.button_hit2 == 1)
        {
            mover_choque(true);
        }
        if (ramdonbotton.button_miss2 == 1)
        {
            mover_choque(false);
            // Only misses during the fight count. With Valor_total_Errores at 3, the third miss
            // resets errores to 0 and raises the enemy's charge.
            if (en_combate)
            {
                errores++;
                errores_stream++;
                if (errores >= level1_constants.Valor_total_Errores)
                {
                    errores = 0;
                    bandera_enable_kame_charge_enemy = true;
                }
            }
        }
        if (en_combate == false)
            return;

        // A stream of 7 with no miss is a combo; enough combos start the player's charge.
        if (ramdonbotton.stream_7_simbol_completo == 1)
        {
            // Cleared here so each finished stream counts once, and errores_stream restarts for
            // the next stream either way. With Valor_combo at 2, two flawless streams start the
            // charge; combos keep counting while a charge is already running.
            ramdonbotton.stream_7_simbol_completo = 0;
            if (errores_stream == 0)
                combos++;
            errores_stream = 0;
        }
        if (combos >= level1_constants.Valor_combo && enable_gkn_kame_charge == false)
        {
            combos = 0;
            animator1_manager.animcount = 0;
            enable_gkn_kame_charge = true;
            ki1_effect = true;
        }

        tiempo -= Time.deltaTime;
        // The cast truncates toward zero: 12.7 shows as 12 and -0.4 shows as 0.
        texto_tiempo.text = ((int)tiempo).ToString();

        // Zone 10 is checked first, so it wins even on the frame when time runs out.
        if (CatControlScript.blast_position10 == true)
            fin_batalla(true);
        else if (CatControlScript.blast_position1 == true || tiempo <= 0)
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
    /// Runs at most once, since batalla_terminada makes en_combate false on every later frame. The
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
            particle_manage.bandera_win = true;
            control_avance_sagas.registro_nivel_ganado();
        }
        else
        {
            player_lose_animation = true;
            lose_music = true;
            particle_manage.bandera_lose = true;
            player1_stunning_start = true;
        }
    }
}
