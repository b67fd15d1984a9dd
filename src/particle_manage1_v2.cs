/*
 * Starts particle effects in answer to static one-shot flags from other components, choosing which
 * flag to watch from this object's GameObject name. Each check clears its flag and plays the
 * system, so an effect plays once each time its flag is raised, and the cleared flag is gone for
 * any other reader. The hit and miss effects also raise audio_manager's hit_audio and miss_audio,
 * chaining the matching sound.
 */
using UnityEngine;

public class particle_manage1_v2 : MonoBehaviour
{
    private ParticleSystem particle;
    private ParticleSystem tap_particle_effect;
    private GameObject tap_object;
    /// <summary>
    /// Raised by other components to request the lose and win bursts. lose_effect_activado records
    /// that one of them has played, and Start resets it to false.
    /// </summary>
    public static bool bandera_lose;
    public static bool bandera_win;
    public static bool lose_effect_activado;

    // Start is called before the first frame update
    void Start()
    {
        // The system on this object; Play starts it, or starts it again if it is already running.
        particle = gameObject.GetComponent<ParticleSystem>();
        lose_effect_activado = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (particle.gameObject.name == "kame_charge_ball")
        {
            // The charge balls consume the charge flags of animator1_manager1_v2, clearing them,
            // so they fire only when that class raises the flags.
            if (animator1_manager1_v2.bandera_enable_kame_charge == true)
            {
                animator1_manager1_v2.bandera_enable_kame_charge = false;
                particle.Play();
            }
        }

        if (particle.gameObject.name == "enemy_charge_ball")
        {
            if (animator1_manager1_v2.bandera_enable_kame_charge_enemy == true)
            {
                animator1_manager1_v2.bandera_enable_kame_charge_enemy = false;
                particle.Play();
            }
        }

        if (particle.gameObject.name == "ExplosionRoundBlue")
        {
            // Hit, miss and tap effects form one else-if chain keyed on the object name, so each
            // object tests only its own flag in the chain.
            if (ramdonbotton.button_hit == true)
            {
                ramdonbotton.button_hit = false;
                audio_manager.hit_audio = true;
                particle.Play();
            }
        }
        
        else if(particle.gameObject.name == "miss_effect")
        {
            if(ramdonbotton.button_miss == true)
            {
                ramdonbotton.button_miss = false;
                audio_manager.miss_audio = true;
                particle.Play();
            }
        }

        else if (particle.gameObject.name == "+15_particle")
        {
            if(blast_move.tap_hit == true)
            {
                blast_move.tap_hit = false;
                particle.Play();
            }
        }
        else if (particle.gameObject.name == "-15_particle")
        {
            if(blast_move.tap_miss == true)
            {
                blast_move.tap_miss = false;
                particle.Play();
            }
        }
        else if (particle.gameObject.name == "tap_effect_right")
        {
            if (blast_move.tap_hit_right == true)
            {
                particle.Play();
                blast_move.tap_hit_right = false;
            }
        }

        else if (particle.gameObject.name == "tap_effect_left")
        {
            if (blast_move.tap_hit_left == true)
            {
                particle.Play();
                blast_move.tap_hit_left = false;
            }
        }

        // lose_effect1 plays on bandera_lose and lose_effect2 plays on bandera_win; both set
        // lose_effect_activado.
        if(particle.gameObject.name == "lose_effect1")
        {
            if(bandera_lose == true)
            {
                bandera_lose = false;
                particle.Play();
                lose_effect_activado = true;
            }
        }

        if (particle.gameObject.name == "lose_effect2")
        {
            if (bandera_win == true)
            {
                bandera_win = false;
                particle.Play();
                lose_effect_activado = true;
            }
        }
        if(particle.gameObject.name == "head_starts")
        {
            // The stun and ki effects clear their Level1_v2 flags after Play rather than before;
            // within a single frame the order makes no difference.
            if(Level1_v2.player1_stunning_start == true)
            {
                particle.Play();
                Level1_v2.player1_stunning_start = false;
            }
        }
        if (particle.gameObject.name == "ki1_effect")
        {
            if (Level1_v2.ki1_effect == true)
            {
                particle.Play();
                Level1_v2.ki1_effect = false;
            }
        }
    }
}
