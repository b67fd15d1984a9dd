/*
 * Plays one-shot particle effects in response to static flags set by other classes. Each instance
 * checks its own GameObject name, and when the flag for that name is set it clears the flag and
 * calls Play, so one set of a flag gives one burst. If two objects share a name, only the first to
 * update after the flag is set consumes it.
 */
using UnityEngine;

public class particle_manage : MonoBehaviour 
{
	private ParticleSystem particle;
	private ParticleSystem tap_particle_effect;
	GameObject tap_object;
	
	public static bool bandera_lose;
	public static bool bandera_win;
	public static bool lose_effect_activado;
	void Start()
	{
		// A ParticleSystem must be on this object, because Update reads particle.gameObject.name
		// every frame and would throw otherwise.
		particle=this.gameObject.GetComponent<ParticleSystem>();
		lose_effect_activado=false;
	}
	
	void Update()
	{
		if((this.particle.gameObject.name=="kame_charge_ball") && (animator1_manager.bandera_enable_kame_charge== true))
		{
			
			animator1_manager.bandera_enable_kame_charge=false;
			particle.Play();
		}
		else 
		if((this.particle.gameObject.name=="enemy_charge_ball") && (animator1_manager.bandera_enable_kame_charge_enemy== true))
		{
			
			animator1_manager.bandera_enable_kame_charge_enemy=false;
			particle.Play();
		}
		
		// This chain is separate from the charge-ball chain above, so an object's name is checked
		// against both chains every frame.
		if(this.particle.gameObject.name=="ExplosionRoundBlue")
		{
			if(ramdonbotton.button_hit==true)
			{
				ramdonbotton.button_hit=false;
				// Raises the hit sound flag in the same frame as the hit burst.
				audio_manager.hit_audio=true;
				particle.Play();
			}
			
		}
		else if(this.particle.gameObject.name=="miss_effect")
		{
			if(ramdonbotton.button_miss==true)
			{
				ramdonbotton.button_miss=false;
				audio_manager.miss_audio=true;
				particle.Play();
			}
		}
		else if(this.particle.gameObject.name=="+15_particle")
		{
			if(blast_move.tap_hit==true)
			{
				blast_move.tap_hit=false;
				particle.Play();
			}
		
		}
		else if(this.particle.gameObject.name=="-15_particle")
		{
			if(blast_move.tap_miss==true)
			{
				blast_move.tap_miss=false;
				particle.Play();
			}
		}
		else if(this.particle.gameObject.name=="tap_effect_right")
		{
			if(blast_move.tap_hit_right==true)
			{
				particle.Play();
				blast_move.tap_hit_right=false;
			}
		}
		else if(this.particle.gameObject.name=="tap_effect_left")
		{
			if(blast_move.tap_hit_left==true)
			{
				particle.Play();
				blast_move.tap_hit_left=false;
			}
		}
		//**************************
		if(this.particle.gameObject.name=="lose_effect1")
		{
			// Both lose_effect1 and lose_effect2 set lose_effect_activado, and Start resets it to
			// false.
			if(bandera_lose==true)
			{
				bandera_lose=false;
				particle.Play();
				lose_effect_activado=true;
			}
		}
		else if(this.particle.gameObject.name=="lose_effect2")
		{
			if(bandera_win==true)
			{
				bandera_win=false;
				particle.Play();
				lose_effect_activado=true;
			}
		}
		else if(this.particle.gameObject.name=="head_starts")
		{
			if(Level1_v1.player1_stunning_start==true)
			{
				particle.Play();
				Level1_v1.player1_stunning_start=false;
			}
		}
		else if(this.particle.gameObject.name=="ki1_effect")
		{
			if(Level1_v1.ki1_effect==true)
			{
				particle.Play();
				Level1_v1.ki1_effect=false;
				
			}
		}
	}
}
