using UnityEngine;

/// <summary>
/// Each audio source runs this script and plays only when its own object name matches the request.
/// </summary>
public class audio_manager : MonoBehaviour
{
    private AudioSource audio1;

    public static bool miss_audio;
    public static bool hit_audio = false;
    public static bool tap_sound;

    // Use this for initialization
    void Start()
    {
        audio1 = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        //Fragañal del codigo para reproducir la respuesta del personaje enemigo
        if (Level1_v1.counter_attack1_audio == true)
        {
            // The audio_count check and flags here come from Level1_v1, not from the
            // animator1_manager fields of the same name.
            if (Level1_v1.audio_count == 1 && gameObject.name == "counter_attack1")
            {
                Level1_v1.audio_count = 2;
                Level1_v1.counter_attack1_audio = false;
                audio1.Play();
            }
            //Fragmento de codigo que reproduce audio cuando el personaje contrario hace un ataque
        }
        else if (Level1_v1.explosion1_audio == true)
        {
            if (Level1_v1.audio_count == 1 && gameObject.name == "explotion1")
            {
                Level1_v1.audio_count = 2;
                Level1_v1.explosion1_audio = false;
                audio1.Play();
            }
            //Fragmento de codigo que reproduce cuando el personaje del usuario carga una anotación
        }
        else if (animator1_manager.kame_charge_audio == true)
        {
            // Setting audio_count to 2 blocks every other charge or fire clip until a new request
            // puts it back to 1.
            if (animator1_manager.audio_count == 1 && gameObject.name == "Kamehameha charge")
            {
                animator1_manager.audio_count = 2;
                animator1_manager.kame_charge_audio = false;
                audio1.Play();
            }
            //Fragmento de codigo que reproduce cuando el personaje del usuario dispara kamehame despues de cualquier anotacion exitosa
        }
        else if (animator1_manager.kame_fire_audio == true)
        {
            if (animator1_manager.audio_count == 1 && gameObject.name == "kamehame fire")
            {
                animator1_manager.audio_count = 2;
                animator1_manager.kame_fire_audio = false;
                audio1.Play();
            }
            //Fragmento que reproduce sonido del personaje enemigo cargando su contraataque
        }
        else if (animator1_manager.enemy_charge_audio == true)
        {
            if (animator1_manager.audio_count == 1 && gameObject.name == "enemy_charge_audio")
            {
                animator1_manager.audio_count = 2;
                animator1_manager.enemy_charge_audio = false;
                audio1.Play();
            }


            //Segmento para ejecutar el audio de hit desde fuera
        }
        else if (hit_audio == true)
        {
            if (gameObject.name == "stream_hit_audio1")
            {
                hit_audio = false;
                audio1.Play();
            }

            //Segmento para ejecutar audio de miss desde fuera
		}
        else if (miss_audio == true)
        {
            if (gameObject.name == "stream_miss_audio1")
            {
                miss_audio = false;
                audio1.Play();
            }
        }

        // stop_battle_music is never cleared here, so the music source is stopped again every
        // frame while it stays set.
        if (Level1_v1.stop_battle_music == true)
        {
            if (gameObject.name == "music")
            {
                audio1.Stop();
            }
            //Segmento para ejecutar audio de estatico desde fuera
        }
        else if (tap_sound == true)
        {
            if (gameObject.name == "tap_hit_audio1")
            {
                tap_sound = false;
                audio1.Play();
            }
        }

        //Audio de mision completada
        if (Level1_v1.win_music == true && gameObject.name == "win_music")
        {
            Level1_v1.win_music = false;
            audio1.Play();
        }

        //Audio de mision fallida
        if (Level1_v1.lose_music == true && gameObject.name == "lose_music")
        {
            Level1_v1.lose_music = false;
            audio1.Play();
        }

    }
}
