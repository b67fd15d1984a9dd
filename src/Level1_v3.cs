using UnityEngine;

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
}
