using UnityEngine;


/// <summary>
/// Each instance checks its own object's name every frame. When the matching static flag is set, it
/// plays or stops its particle system and clears the flag, so one set gives one play.
/// </summary>
public class particle_manage1_v3 : MonoBehaviour {

    ParticleSystem particle;
    ParticleSystem tap_particle_effect;//en usar en nivel pequeo
    GameObject tap_object;//note objetos de tap efect left y right

    //banderas para efectos lose y win
    public static bool bandera_lose;
    public static bool bandera_win;
    public static bool lose_effect_activado;

    // Use this for initialization
    void Start () {

        // If the object has no ParticleSystem this is null, and the name checks in Update then
        // throw.
        particle = gameObject.GetComponent<ParticleSystem>();
        // This flag is static, so any instance's Start resets it, even after another instance has
        // already set it.
        lose_effect_activado = false; 
		
	}
	
	// Update is called once per frame
	void Update ()
    {
        //si la particula es kame_charge reproducimos la particula
        if (particle.gameObject.name == "kame_charge_ball" && animator1_manager1_v3.bandera_enable_kame_charge)
        {
            // The flag is cleared here because Update runs every frame; left set, the charge would
            // restart on every frame.
            animator1_manager1_v3.bandera_enable_kame_charge = false;
            particle.Play();
        };

        //si la particula es enemy_charge reproducimos la particula
        if (particle.gameObject.name == "enemy_charge_ball" && animator1_manager1_v3.bandera_enable_kame_charge_enemy)
        {
            animator1_manager1_v3.bandera_enable_kame_charge_enemy = false;
            particle.Play();
        };
        //si la particula es explosion azul y la bandera esta en modo true
        if (particle.gameObject.name == "ExplosionRoundBlue")
        {
            //si esta apretado el boton
            if (ramdonbotton.button_hit)
            {
                ramdonbotton.button_hit = false;//apagamos la bandera del boton

                // This flag is set for another script to play the hit sound.
                audio_manager1_v3.hit_audio = true;

                particle.Play();//reproducimos la particula
            }
        }

        else if (particle.gameObject.name == "miss_effect")
        {
            if (ramdonbotton.button_miss)
            {
                ramdonbotton.button_miss = false;

                audio_manager1_v3.miss_audio = true;

                particle.Play();

            }
        }

        //rastrear objeto +15_particle instanciado en blast_move en el level2
        else if (particle.gameObject.name == "+15_particle")
        {
            if (blast_move.tap_hit)
            {
                blast_move.tap_hit = false;

                particle.Play();

            }
        }

        //rastrear obketo instanciado -15_particle en blast_move en el level2
        else if (particle.gameObject.name == "-15_particle")
        {
            if (blast_move.tap_miss)
            {
                blast_move.tap_miss = false;

                particle.Play();

            }
        }

        //rastrear objeto tap_effect_right en blast_move en el level4
        else if (particle.gameObject.name == "tap_effect_right")
        {
            if (blast_move.tap_hit_right)
            {
               particle.Play();
                blast_move.tap_hit_right = false;
            }
        }

        //rastrear objeto tap_effect_left en blast_move en el level4
        else if (particle.gameObject.name == "tap_effect_left")
        {
            if (blast_move.tap_hit_left)
            {
                particle.Play();
                blast_move.tap_hit_left = false;
            }
        }

        //rastrear particula lose efect en el level2, nivel 1
        if (particle.gameObject.name == "lose_effect1" && bandera_lose)
        {
            bandera_lose = false;
            
            //reproducimos la particula
            particle.Play();

            // The lose and win effects both set this same flag.
            lose_effect_activado = true;

        }

        //rastrear particula win efect en el level2
        if (particle.gameObject.name == "lose_effect2" && bandera_win)
        {
            bandera_win = false;

            //reproducimos la particula
            particle.Play();

            lose_effect_activado = true;

        }

        //particula de inicio cuando el jugador afectado aparece mareado
        if (particle.gameObject.name == "head_starts" && Level1_v3.player1_stunning_start)
        {
            particle.Play();
            
            Level1_v3.player1_stunning_start = false;

        }
        
        //controlar la particula de la energia roja
        if (particle.gameObject.name == "ki1_effect")
        {
            // Play is checked first. If both flags are set in the same frame, only Play runs, and
            // the stop flag stays set and stops the effect on the next frame.
            if (Level1_v3.ki1_effect)
            {
                particle.Play();
                Level1_v3.ki1_effect = false;
            }else if (Level1_v3.ki1_effect_desactivar)
            {
                particle.Stop();
                Level1_v3.ki1_effect_desactivar = false;
            };

        }

        //controlar la particula para el efecto de energia azul llamado electricidad
        if (particle.gameObject.name == "electric_effect")
        {
            // The same rule applies here: a pending stop waits one frame behind a play.
            if (Level1_v3.bandera_animation_electric_effect)
            {
                particle.Play();
                Level1_v3.bandera_animation_electric_effect = false;
            }
            else if (Level1_v3.bandera_animation_electric_effect_desactivar)
            {
                particle.Stop();
                Level1_v3.bandera_animation_electric_effect_desactivar = false;
            };

        }

        //controlar la particula para el efecto de energia blanca
        if (particle.gameObject.name == "ki1_normal_effect")
        {
            if (Level1_v3.bandera_animation_ki_effect_normal)
            {
                particle.Play();
                Level1_v3.bandera_animation_ki_effect_normal = false;
            }
            else if (Level1_v3.bandera_animation_ki_normal_desactivar)
            {
                particle.Stop();
                Level1_v3.bandera_animation_ki_normal_desactivar = false;
            };

        }



    }
}
