/*
 * Plays one sound per AudioSource object in response to static request flags, and each instance
 * acts only when its GameObject name matches the request. The first else-if chain serves at most
 * one pending charge, fire, hit or miss request per frame, in fixed priority order, so a lower
 * request waits while a higher flag stays set. Later blocks handle the music stop, taps, and the
 * win and lose music separately.
 */
using UnityEngine;

public class audio_manager1_v2 : MonoBehaviour {

	AudioSource audio1;
	public static bool hit_audio = false;

	public static bool miss_audio;
	public static bool tap_sound;

	// Use this for initialization
	void Start () 
	{
		
		audio1 = GetComponent<AudioSource> ();

	}


	// Update is called once per frame
	void Update () 
	{
		if (Level1_v2.counter_attack1_audio == true)
		{
			// Level1_v2.audio_count is a separate counter from animator1_manager1_v2.audio_count.
			// Setting it to 2 keeps the sound from replaying until the requester sets it back to
			// 1.
			if ((Level1_v2.audio_count == 1) && (audio1.gameObject.name == "counter_attack1"))
			{
				Level1_v2.audio_count = 2;
				Level1_v2.counter_attack1_audio = false;
				audio1.Play();
			}

		}

		else if (Level1_v2.explosion1_audio == true)
		{
			if ((Level1_v2.audio_count == 1) && (audio1.gameObject.name == "explotion1"))
			{
				Level1_v2.audio_count = 2;
				Level1_v2.explosion1_audio = false;
				audio1.Play();
			}
		}

		else if (animator1_manager1_v2.kame_charge_audio == true)
		{
			if ((animator1_manager1_v2.audio_count == 1) && (audio1.gameObject.name == "Kamehameha charge"))
			{
				animator1_manager1_v2.audio_count = 2;
				animator1_manager1_v2.kame_charge_audio = false;
				audio1.Play();
			}
		}

		else if (animator1_manager1_v2.kame_fire_audio == true)
		{
			if ((animator1_manager1_v2.audio_count == 1) && (audio1.gameObject.name == "kamehame fire"))
			{
				animator1_manager1_v2.audio_count = 2;
				animator1_manager1_v2.kame_fire_audio = false;
				audio1.Play();
			}
		}

		else if (animator1_manager1_v2.enemy_charge_audio == true)
		{
			if ((animator1_manager1_v2.audio_count == 1) && (audio1.gameObject.name == "enemy_charge_audio"))
			{
				animator1_manager1_v2.audio_count = 2;
				animator1_manager1_v2.enemy_charge_audio = false;
				audio1.Play();
			}
		}

		else if (hit_audio == true) {
			// Hit and miss requests have no audio_count check; the flag alone makes each one play
			// once, on the matching object.
			if(audio1.gameObject.name == "stream_hit_audio1")
			{
				hit_audio = false;
				audio1.Play();
			}
		}

		else if (miss_audio == true) {
			if(audio1.gameObject.name == "stream_miss_audio1")
			{
				miss_audio = false;
				audio1.Play();
			}
		}


		// While stop_battle_music stays true, the music source is stopped every frame and tap
		// requests wait, because tap_sound is checked only in the else branch.
		if(Level1_v2.stop_battle_music == true)
		{
			if(audio1.gameObject.name == "music")
			{
				audio1.Stop();
			}
		}
		else if (tap_sound == true) {
			if(audio1.gameObject.name == "tap_hit_audio1")
			{
				tap_sound = false;
				audio1.Play();
			}
		}



		// Win and lose music are checked apart from the chains above, so they can start on the
		// same frame as another sound.
		if (Level1_v2.win_music == true) {
			if(audio1.gameObject.name == "win_music")
			{
				Level1_v2.win_music = false;
				audio1.Play();
			}
		}

		if (Level1_v2.lose_music == true) {
			if(audio1.gameObject.name == "lose_music")
			{
				Level1_v2.lose_music = false;
				audio1.Play();
			}
		}


	}//fin de void update


}
