/*
 * Plays one-shot sounds and stops music in answer to static request flags raised by Level1_v3,
 * animator1_manager1_v3 and this class's own statics. The same Update runs on every audio object,
 * and each object reacts only to the flag paired with its own GameObject name, clearing that flag
 * so the sound plays once. The first block is an else-if priority chain: while an earlier flag in
 * it stays true, no later flag in that chain is checked on any object that frame.
 */
using UnityEngine;

public class audio_manager1_v3 : MonoBehaviour
{
    /// <summary>
    /// AudioSource on this object; calling Play on it starts its clip again from the beginning.
    /// </summary>
    private AudioSource audio1;
    public static bool hit_audio = false;
    public static bool miss_audio;
    public static bool tap_sound;

    // Start is called before the first frame update
    void Start()
    {
        audio1 = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        // Counter-attack, explosion, charge and fire sounds also need audio_count == 1 on the
        // class that raised them. Setting it to 2 keeps the request from being played again before
        // the next sequence sets it back to 1.
        if (Level1_v3.counter_attack1_audio == true)
        {
            if (Level1_v3.audio_count == 1 && gameObject.name == "counter_attack1")
            {
                Level1_v3.audio_count = 2;
                Level1_v3.counter_attack1_audio = false;
                audio1.Play();
            }
        }
        else if (Level1_v3.explosion1_audio == true)
        {
            if (Level1_v3.audio_count == 1 && gameObject.name == "explotion1")
            {
                Level1_v3.audio_count = 2;
                Level1_v3.explosion1_audio = false;
                audio1.Play();
            }
        }
        else if (animator1_manager1_v3.kame_charge_audio == true)
        {
            if (animator1_manager1_v3.audio_count == 1 && gameObject.name == "Kamehameha charge")
            {
                animator1_manager1_v3.audio_count = 2;
                animator1_manager1_v3.kame_charge_audio = false;
                audio1.Play();
            }
        }
        else if (animator1_manager1_v3.kame_fire_audio == true)
        {
            if (animator1_manager1_v3.audio_count == 1 && gameObject.name == "kamehame fire")
            {
                animator1_manager1_v3.audio_count = 2;
                animator1_manager1_v3.kame_fire_audio = false;
                audio1.Play();
            }
        }
        else if (animator1_manager1_v3.enemy_charge_audio == true)
        {
            if (animator1_manager1_v3.audio_count == 1 && gameObject.name == "enemy_charge_audio")
            {
                animator1_manager1_v3.audio_count = 2;
                animator1_manager1_v3.enemy_charge_audio = false;
                audio1.Play();
            }
        }
        else if (hit_audio == true)
        {
            if (gameObject.name == "stream_hit_audio1")
            {
                hit_audio = false;
                audio1.Play();
            }
        }
        else if (miss_audio == true)
        {
            if (gameObject.name == "stream_miss_audio1")
            {
                miss_audio = false;
                audio1.Play();
            }
        }
        // While stop_battle_music stays true, the music object calls Stop every frame, and
        // tap_sound requests wait because they share this else-if.
        if (Level1_v3.stop_battle_music == true)
        {
            if (gameObject.name == "music")
            {
                audio1.Stop();
            }
        }
        else if (tap_sound == true)
        {
            if (gameObject.name == "tap_hit_audio1")
            {
                tap_sound = false;
                audio1.Play();
            }
        }
        // Win, lose and ki sounds are separate checks outside the chains, so several of them can
        // start in the same frame.
        if (Level1_v3.win_music == true)
        {
            if (gameObject.name == "win_music")
            {
                Level1_v3.win_music = false;
                audio1.Play();
            }
        }
        if (Level1_v3.lose_music == true)
        {
            if (gameObject.name == "lose_music")
            {
                Level1_v3.lose_music = false;
                audio1.Play();
            }
        }
        if (Level1_v3.ki_Burts_audio == true)
        {
            if (gameObject.name == "ki_Burts_audio")
            {
                Level1_v3.ki_Burts_audio = false;
                audio1.Play();
            }
        }
        if (Level1_v3.ki_electric_audio == true)
        {
            if (gameObject.name == "ki_electric_audio")
            {
                Level1_v3.ki_electric_audio = false;
                audio1.Play();
            }
        }
        // Checked after the electric play request, so if both flags are raised in one frame the
        // electric sound starts and is stopped straight away.
        if (Level1_v3.ki_electric_audio_stop == true)
        {
            if (gameObject.name == "ki_electric_audio")
            {
                Level1_v3.ki_electric_audio_stop = false;
                audio1.Stop();
            }
        }
    }
}
