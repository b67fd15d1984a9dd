using UnityEngine;

/// <summary>
/// All fields are static, so every script shares one copy and the values are not reset when a scene
/// loads. Start and Update do nothing.
/// </summary>
public class level3_constants : MonoBehaviour {

    //interaccion de las barras de control con golpe y muerte de los personajes
    public static float cpu_level;//control de carga de muerte 
    public static float bar_level;//control carga de vida de los personajes 
    public static float hit_level;//control de golpe hecho al personaje
    public static float miss_level;//control de miss hecho al personaje que se toca la pantalla
    public static float hit_level_Bar;//control potencial de golpe en la barra 

    public static float tiempo_regresivo;//ultimos segundos de la partida
    public static float tiempo_regresivo_SSJ;//tiempo de duracion del estado super saiyan
    public static string texto_counter_attack_player2;//texto de Counter Attack del jugador 2
    public static string texto_counter_attack_player1;//texto de Counter Attack del jugador 1
    public static string texto_SSJ;//texto que indica el numero de veces que un jugador entro al estado

    //numero de animacion para cada golpe
    public static int animacion_number;

    //cargar la escena inicio para reonicar el juego
    public static int reload_level;

    // Use this for initialization
    void Start () {

		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
