/*
 * Holds level settings as static fields that other scripts can read without a reference; its Start
 * and Update do nothing.
 */
using UnityEngine;

public class level1_constants : MonoBehaviour
{
    public static float cpu_level;
    public static float hit_level;
    public static float miss_level;
    /// <summary>
    /// Only show_tutorial has an initializer; the other fields start at zero, false or null.
    /// </summary>
    public static bool show_tutorial = true;
    public static float tiempo_regresivo;
    public static int Valor_combo;
    public static int Valor_total_Errores;
    public static string texto_counter_attack_player2;
    public static string texto_counter_attack_player1;
    /// <summary>
    /// When this is 5, animator1_manager plays the gkn+goah clips instead of the gkn ones.
    /// </summary>
    public static int animacion_number;
    public static int reload_level;
    // Use this for initialization
    void Start()
    {


    }

    // Update is called once per frame
    void Update()
    {

    }
}
