/*
 * Runs the level-select menu. Each frame, button_listener polls cross-platform virtual buttons
 * and, when one is released, loads a scene, slides a panel into or out of view, or starts an ad.
 * Before a level scene loads, one of the levelN_values methods writes that level's tuning into
 * static fields of a constants class, and static fields keep their values across scene loads.
 * Gated levels check PlayerPrefs unlock keys, and some also need a second key that HandleadResult
 * writes only after a rewarded video finishes. Because the ad callbacks run later,
 * normal_video_ads and video_anuncio_number record which level or unlock the ad was started for.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
using UnityEngine.UI;
using System;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class Menu_script1 : MonoBehaviour
{
    /// <summary>
    /// These are resolved once in Start. GameObject.Find returns only active objects, so each panel
    /// must be active when the scene starts, or its field stays null and the button branch that
    /// uses it throws a NullReferenceException.
    /// </summary>
    GameObject Canvas_menu;	
	GameObject menu2;
	GameObject video_menu;
	GameObject sub_menu1;
	GameObject sub_menu2;
	/// <summary>
	/// Page index of the horizontally sliding Canvas_menu, kept in 0..2 by the arrow branches. The
	/// canvas sits at -804 times this value from its start x.
	/// </summary>
	int menu_count;
	Text texto_menu_video;
	/// <summary>
	/// Chooses which PlayerPrefs key HandleadResult sets after a finished rewarded video: 1 saga2,
	/// 2 ssj1, 3 saga3, 4 ssj4. Start resets it to 0.
	/// </summary>
	public static int video_anuncio_number;
	public static bool saga2_unblocked=false;
	/// <summary>
	/// Chooses where the interstitial path ends: 1 runs level3_values and loads Level1_v3, and 2
	/// runs level11_values and loads Level3_v4_4. Any other value shows only the connection message
	/// when no ad is ready.
	/// </summary>
	int normal_video_ads;
	
	void Start()
	{ 
		Canvas_menu=GameObject.Find("Canvas_menu");
		menu2=GameObject.Find("menu2");
		video_menu=GameObject.Find("video_menu");
		sub_menu1=GameObject.Find("sub_menu1");
		sub_menu2=GameObject.Find("sub_menu2");
		
		video_anuncio_number=0;
		normal_video_ads=0;
		
		// Clears the ssj1 unlock each time this menu starts, so unlocking level2_v4 with a video
		// lasts only until the menu scene loads again. The other unlock keys are not cleared here.
		PlayerPrefs.SetInt("ssj1_unblocked",0);
	}
	void Update()
	{
		// GetButtonUp is true only in the frame a virtual button is released, so each branch fires
		// once per tap. The branches are independent ifs, so every button released in the same
		// frame is handled, in source order.
		button_listener();
	}
	//**************************************************
	public void button_listener()
	{
		if(CrossPlatformInputManager.GetButtonUp("tap_battle"))
		{
			SceneManager.LoadScene("sayan_enemy_selector_menuv1");
		}
		
		if(CrossPlatformInputManager.GetButtonUp("level1_v1"))
		{  
			level1_values();
			SceneManager.LoadScene("Level1_v1a");	
		}
		
		// PlayerPrefs.GetInt returns 0 for an absent key, so on a fresh install none of these
		// gated buttons do anything until their key is set to 1.
		if(CrossPlatformInputManager.GetButtonUp("level1_v2")  && PlayerPrefs.GetInt("Level1_v2_unblocked",0)==1)
		{ 
			level2_values();
			SceneManager.LoadScene("Level1_v2a");
		}
		if(CrossPlatformInputManager.GetButtonUp("level1_v3")  && PlayerPrefs.GetInt("Level1_v3_unblocked",0)==1)
		{  
			// This level is reached through show_video_ad_Interstitial, which loads the scene from
			// the ad callback, or directly when no ad is ready.
			normal_video_ads=1;
			show_video_ad_Interstitial();
		}
		if(CrossPlatformInputManager.GetButtonUp("exit_boton"))
		{
			// Panels are shown by moving them to the canvas origin and hidden by moving them to
			// y=500, not by toggling them active.
			sub_menu1.transform.localPosition=new Vector3(0f,0f,0f);
			sub_menu1.GetComponentInChildren<Text>().text="If you like this app Please rate it 5 stars";
			sub_menu1.GetComponentInChildren<Text>().fontSize=12;
		}
		if(CrossPlatformInputManager.GetButtonUp("level1_v4")  && PlayerPrefs.GetInt("Level1_v4_unblocked",0)==1)
		{  
			level4_values();
			SceneManager.LoadScene("Level1_v4");
		}
		if(CrossPlatformInputManager.GetButtonUp("boton_menu"))
		{
			
				SceneManager.LoadScene("Menu_principal_v1");
		}
		// Each tap slides the canvas one page left. The check runs before the step, so from 0 the
		// offset goes to -804, then -1608, and a third tap is ignored.
		if(CrossPlatformInputManager.GetButtonUp("right_arrow")&& menu_count<2)	
		{
			Canvas_menu.transform.localPosition+= new Vector3(-804,0f,0f);
			menu_count=menu_count+1;
		}
		
		// Steps back one page. Requiring menu_count of at least 1 keeps the offset from going
		// right of the first page.
		if(CrossPlatformInputManager.GetButtonUp("right_arrow1")&& menu_count>=1)	
		{
			Canvas_menu.transform.localPosition+= new Vector3(804,0f,0f);
			menu_count=menu_count-1;
		}
	
		
		if(CrossPlatformInputManager.GetButtonUp("level2_v1")  && PlayerPrefs.GetInt("Level2_v2_unblocked",0)==1)
		{  
					level5_values();
					SceneManager.LoadScene("Level2_v2a");
		}
		if(CrossPlatformInputManager.GetButtonUp("level2_v2")  && PlayerPrefs.GetInt("Level2_v1_unblocked",0)==1)
		{ 
					// A second gate: saga2_unblocked must also be 1, which HandleadResult sets
					// after a finished rewarded video. If it is not, video_anuncio_number records
					// which key to set and the offer panel opens.
					if(PlayerPrefs.GetInt("saga2_unblocked",0)==1)
					{
							level6_values();
							SceneManager.LoadScene("Level2_v1a");
					}
					else
					{
						video_anuncio_number=1;
						muestra_menu_ad("Please Get Full Version or Watch Video Ad to Unlock Saga 2");
					}
		}
		if(CrossPlatformInputManager.GetButtonUp("level2_v3")  && PlayerPrefs.GetInt("Level2_v3_unblocked",0)==1)
		{  
					level7_values();
					SceneManager.LoadScene("Level2_v1a_3");
		}
		if(CrossPlatformInputManager.GetButtonUp("level2_v4")  && PlayerPrefs.GetInt("Level2_v4_unblocked",0)==1)
		{ 
			if(PlayerPrefs.GetInt("ssj1_unblocked",0)==1)
			{
				level8_values();
				SceneManager.LoadScene("Level2_v4_4");
			}
			else
			{
				video_anuncio_number	=2;
				muestra_menu_ad("Please Get Full version or Watch Video Ad to Unlock SSK1");
			}
		}
		if(CrossPlatformInputManager.GetButtonUp("level3_v2")  && PlayerPrefs.GetInt("Level3_v2_unblocked",0)==1)
		{
					level9_values();
					SceneManager.LoadScene("Level3_v4_2");
		}
		if(CrossPlatformInputManager.GetButtonUp("level3_v3")  && PlayerPrefs.GetInt("Level3_v3_unblocked",0)==1)
		{  
					
					if(PlayerPrefs.GetInt("ssj4_unblocked",0)==1)
					{
						level10_values();
						SceneManager.LoadScene("Level3_v4_3");
					}
					else
					{
						video_anuncio_number	=4;
						muestra_menu_ad("Please Get Full version or Watch Video Ad to Unlock SSK4!!");
					}
		}
		if(CrossPlatformInputManager.GetButtonUp("level3_v4")  && PlayerPrefs.GetInt("Level3_v4_unblocked",0)==1)
		{  
					normal_video_ads=2;
					show_video_ad_Interstitial();
		}
		if(CrossPlatformInputManager.GetButtonUp("level3v1")  && PlayerPrefs.GetInt("Level3_v1_unblocked",0)==1)
		{ 
					if(PlayerPrefs.GetInt("saga3_unblocked",0)==1)
					{
						level12_values();
						SceneManager.LoadScene("Level3_v1a_1");
					}
					else
					{
						video_anuncio_number	=3;
						muestra_menu_ad("Please Get Full version or Watch Video Ad to Unlock Saga 3");
					}
		}
		
		// Confirming hides the offer and starts the rewarded video. No level is loaded here, so
		// once the key is set the player must tap the level button again.
		if(CrossPlatformInputManager.GetButtonUp("ok_video_ad"))
		{
			esconde_menu_ad();
			
			show_video_ad();
		}
		if(CrossPlatformInputManager.GetButtonUp("cancel_video_boton"))
		{
				esconde_menu_ad();
		}
		if(CrossPlatformInputManager.GetButtonUp("Next_tutorial2"))
		{
			SceneManager.LoadScene("turorial_v2");
		}
		if(CrossPlatformInputManager.GetButtonUp("tutorial_button"))
		{
			SceneManager.LoadScene("turorial_v1");
		}
		if(CrossPlatformInputManager.GetButtonUp("Next_tutorial3"))
		{
			SceneManager.LoadScene("turorial_v3");
		}
		//ok_rate
		if(CrossPlatformInputManager.GetButtonUp("ok_rate") || CrossPlatformInputManager.GetButtonUp("start"))
		{
			// Both ok_rate and start open the same external rating page through
			// Application.OpenURL.
			Application.OpenURL("http://play.google.com/store/apps/details?id="+"YOUR_APP_ID");	
		}
		
		if(CrossPlatformInputManager.GetButtonUp("no_thanks"))
		{
			Application.Quit();
		}
		if(CrossPlatformInputManager.GetButtonUp("rate_me2"))
		{
			sub_menu1.transform.localPosition=new Vector3(0f,500f,0f);
			sub_menu2.transform.localPosition=new Vector3(-155f,110f,0f);
			sub_menu2.GetComponentInChildren<Text>().text="If you like this app Please rate it 5 stars";
			sub_menu2.GetComponentInChildren<Text>().fontSize=12;
		}
	
		// While Level1_v3.final_win_flag is false, boton_ok2 takes the same interstitial path as
		// level3_v4 and ends in Level3_v4_4.
		if(CrossPlatformInputManager.GetButtonUp("boton_ok2") && Level1_v3.final_win_flag==false)
		{
			normal_video_ads=2;
			show_video_ad_Interstitial();
		}
		
		if(CrossPlatformInputManager.GetButtonUp("credits_boton"))
		{
			SceneManager.LoadScene("credits_v1");
		}
	}
	//***********************
	void level1_values()
	{ 
		// Writes level 1 tuning before Level1_v1a loads. In every levelN_values, reload_level is
		// set to N, here 1.
		level1_constants.cpu_level=0.02f;	
		level1_constants.hit_level=4f;
		level1_constants.miss_level=0f;
		level1_constants.tiempo_regresivo=300f;
		level1_constants.Valor_combo=1;
		level1_constants.Valor_total_Errores=10;
		level1_constants.texto_counter_attack_player2="Not that easy\n  Take this!!  ";
		level1_constants.texto_counter_attack_player1="Incrementing Attack \n    Energy .!!";
		level1_constants.show_tutorial=true;//se mostrara tutotorial
		level1_constants.reload_level=1;
		level1_constants.animacion_number=1;
	}
	//***********************
	void level2_values()
	{
		// Sets only these five fields. All other level2_constants fields keep whatever an earlier
		// call left in them, because static fields persist across scene loads.
		level2_constants.cpu_level=0.04f;
		level2_constants.hit_level=3f;
		level2_constants.miss_level=0f;
		level2_constants.habilitar_efecto_planeta=true;
		level2_constants.reload_level=2;
	}
	//***********************
	void level3_values()
	{
	 	// Called only on the interstitial path with normal_video_ads 1, just before Level1_v3
	 	// loads.
	 	level3_constants.cpu_level=0.08f;	
	 	level3_constants.bar_level=0.59999996f;
	 	level3_constants.hit_level=3f;
		level3_constants.miss_level=1f;
		level3_constants.hit_level_Bar=0.25f;
		level3_constants.tiempo_regresivo=5f;
		level3_constants.tiempo_regresivo_SSJ=20f;
		level3_constants.texto_counter_attack_player2="Really? \n  Im Stronger!!!  ";
		level3_constants.texto_counter_attack_player1="Incrementing Attack \n   Kaiukhenn .!!";
		level3_constants.texto_SSJ="Kaiukhenn Needed!!\n  Smash the \n Screen!!";
		level3_constants.animacion_number=0;
		level3_constants.reload_level=3;
	}
	//***********************
	void level4_values()
	{
	 	// Writes the same level3_constants fields as level3_values, so Level1_v4 is tuned through
	 	// the same fields as Level1_v3.
	 	level3_constants.cpu_level=0.089999996f;
	 	level3_constants.bar_level=0.7f;
	 	level3_constants.hit_level=3f;
		level3_constants.miss_level=1f;
		level3_constants.hit_level_Bar=0.26f;
		level3_constants.tiempo_regresivo=5f;
		level3_constants.tiempo_regresivo_SSJ=30f;
		level3_constants.texto_counter_attack_player2="HOW YOU DARE? \n  MAX POWER!!!  ";
		level3_constants.texto_counter_attack_player1="Incrementing Attack \n   Kaiukhenn 2X!!";
		level3_constants.texto_SSJ="Kaiukhenn 2X Needed!!\n  Smash the \n Screen!!";
		level3_constants.animacion_number=0;
		level3_constants.reload_level=4;
	}
	//***********************
	void level5_values()
	{
		// Also sets level1_constants.animacion_number and leaves the rest of level1_constants as
		// earlier calls left them.
		level2_constants.cpu_level=0.11f;
		level2_constants.hit_level=3f;
		level2_constants.miss_level=1f;
		level2_constants.habilitar_efecto_planeta=true;
		level2_constants.reload_level=5;
		level1_constants.animacion_number=1;
	}
	//*************************
	void level6_values()
	{
	 	level1_constants.cpu_level=0.099999994f;
		level1_constants.hit_level=3f;
		level1_constants.miss_level=1f;
		level1_constants.tiempo_regresivo=30f;
		level1_constants.Valor_combo=1;
		level1_constants.Valor_total_Errores=10;
		level1_constants.texto_counter_attack_player2="COUNTER ATTACK!!\n  TAKE THIS!!  ";
		level1_constants.texto_counter_attack_player1=" CHARGING!!\n DESTRUCTION WAVE!!";
		level1_constants.show_tutorial=false;
		level1_constants.reload_level=6;
		level1_constants.animacion_number=1;
	}
	//*************************
	void level7_values()
	{
		level1_constants.cpu_level=0.12f;
		level1_constants.hit_level=3f;
		level1_constants.miss_level=1f;
		level1_constants.tiempo_regresivo=30f;
		level1_constants.Valor_combo=1;
		level1_constants.Valor_total_Errores=10;
		level1_constants.texto_counter_attack_player2="YOU CAN NOT\n  DEFEAT ME!!  ";
		level1_constants.texto_counter_attack_player1="ULTRA KAME ENERGY\n    HAAAAA .!!";
		level1_constants.show_tutorial=false;
		level1_constants.reload_level=7;
		level1_constants.animacion_number=1;
	}
	//*************************
	void level8_values()
	{
	 	level3_constants.cpu_level=0.11f;
	 	level3_constants.bar_level=0.9f;
	 	level3_constants.hit_level=3f;
		level3_constants.miss_level=1f;
		level3_constants.hit_level_Bar=0.26f;
		level3_constants.tiempo_regresivo=5f;
		level3_constants.tiempo_regresivo_SSJ=30f;
		level3_constants.texto_counter_attack_player2="ULTIMATE DARK BLAST!!!\n DISAPPEAR!  ";
		level3_constants.texto_counter_attack_player1="NEW BATTLE POWER \n   SUPER SAYAN!!";
		level3_constants.texto_SSJ="Super Sayan Needed!\n  Smash the \n Screen!!";
		level3_constants.animacion_number=1;
		level3_constants.reload_level=8;
	}
	//*************************
	void level9_values()
	{
	 	level3_constants.cpu_level=0.16f;
	 	level3_constants.bar_level=1.0f;
	 	level3_constants.hit_level=3f;
		level3_constants.miss_level=1f;
		level3_constants.hit_level_Bar=0.26f;
		level3_constants.tiempo_regresivo=5f;
		level3_constants.tiempo_regresivo_SSJ=30f;
		level3_constants.texto_counter_attack_player2="CHARGING EVIL ENERGY!!\n ATTACK!!  ";
		level3_constants.texto_counter_attack_player1="BATTLE POWER INCREASED! \n   SUPER KHAN 3!!";
		level3_constants.texto_SSJ="SSK3 Needed!\n  Smash the \n Screen!!";
		level3_constants.animacion_number=2;
		level3_constants.reload_level=9;
	}
	//*************************
	void level10_values()
	{
	 	level3_constants.cpu_level=0.185f;
	 	level3_constants.bar_level=1.1f;
	 	level3_constants.hit_level=3f;
		level3_constants.miss_level=1f;
		level3_constants.hit_level_Bar=0.26f;
		level3_constants.tiempo_regresivo=3f;
		level3_constants.tiempo_regresivo_SSJ=30f;
		level3_constants.texto_counter_attack_player2="I'M TO STRONG FOR YOU.!!\n NOW LOSE..!";
		level3_constants.texto_counter_attack_player1="NEW BATTLE POWER \n   SUPER KHAN 4!!";
		level3_constants.texto_SSJ="SSK4 Needed!\n  Smash the \n Screen!!";
		level3_constants.reload_level=10;
		level3_constants.animacion_number=3;
	}
	//*************************
	void level11_values()
	{
	 	// Called only on the interstitial path with normal_video_ads 2, just before Level3_v4_4
	 	// loads.
	 	level3_constants.cpu_level=0.19999999f;
	 	level3_constants.bar_level=1.6999999f;
	 	level3_constants.hit_level=3f;
		level3_constants.miss_level=3f;
		level3_constants.hit_level_Bar=0.26f;
		level3_constants.tiempo_regresivo=5f;
		level3_constants.tiempo_regresivo_SSJ=15f;
		level3_constants.texto_counter_attack_player2="I AM INVENCIBLE...!!\n DISAPPEAR..";
		level3_constants.texto_counter_attack_player1="FUSION!!! \n  WE ARE ONE NOW!!";
		level3_constants.texto_SSJ="FUSION REQUIRED!!\n  LAST \n EFFORT!!";
		level3_constants.animacion_number=4;
		level3_constants.reload_level=11;
	}
	//*************************
	void level12_values()
	{
	 	// The only level1_constants setup here that sets Valor_total_Errores to 5; the others set
	 	// 10.
	 	level1_constants.cpu_level=0.14f;
		level1_constants.hit_level=3f;
		level1_constants.miss_level=1f;
		level1_constants.tiempo_regresivo=20f;
		level1_constants.Valor_combo=1;
		level1_constants.Valor_total_Errores=5;
		level1_constants.texto_counter_attack_player2="Final Blast Attack!\n  TAKE THIS!!  ";
		level1_constants.texto_counter_attack_player1="We together \n  We can defeat Him .!!";
		level1_constants.show_tutorial=false;
		level1_constants.animacion_number=5;
		level1_constants.reload_level=12;
	}
	//*************************
	void muestra_menu_ad(string texto1)
	{
		// One panel carries both the unlock offers and the connection errors, so it shows the text
		// of whichever call ran last.
		video_menu.transform.localPosition=new Vector3(0f,0f,0f);
		video_menu.GetComponentInChildren<Text>().text=texto1;
		video_menu.GetComponentInChildren<Text>().fontSize=11;
	}
	//*********************************
	void esconde_menu_ad()
	{
		video_menu.transform.localPosition=new Vector3(0f,500f,0f);
	
	}
	//******************************
	public void show_video_ad_Interstitial()
	{
		// When an ad is ready, the scene load waits for HandleadResult_Intertitial. Otherwise, if
		// normal_video_ads is 1 or 2, the level loads at once, so an unavailable ad never blocks
		// these levels.
		if(Advertisement.IsReady())
			{
				Advertisement.Show("video", new ShowOptions(){resultCallback=HandleadResult_Intertitial});
				
			}
		else if(normal_video_ads==1)
		{
				level3_values();
				SceneManager.LoadScene("Level1_v3");
		}
		else if(normal_video_ads==2)
		{
				level11_values();
				SceneManager.LoadScene("Level3_v4_4");
		}
		else
		{
			muestra_menu_ad("Please Activate Wifi or \n Internet Data connection \n and Try Again");
		}
	}
	//************************
	void HandleadResult_Intertitial(ShowResult result)
	{
			// Finished, Skipped and Failed all load the same level for the current
			// normal_video_ads, so the result only delays the load until the ad ends.
			switch (result)
			{
				case ShowResult.Finished:
						if(normal_video_ads==1)
						{
								level3_values();
								SceneManager.LoadScene("Level1_v3");
						}
						else if(normal_video_ads==2)
						{
								level11_values();
								SceneManager.LoadScene("Level3_v4_4");
						}
						break;
				case ShowResult.Skipped:
						if(normal_video_ads==1)
						{
								level3_values();
								SceneManager.LoadScene("Level1_v3");
						}
						else if(normal_video_ads==2)
						{
								level11_values();
								SceneManager.LoadScene("Level3_v4_4");
						}
						break;
				case ShowResult.Failed:
						if(normal_video_ads==1)
						{
								level3_values();
								SceneManager.LoadScene("Level1_v3");
						}
						else if(normal_video_ads==2)
						{
								level11_values();
								SceneManager.LoadScene("Level3_v4_4");
						}
						break;
				
			}
	}	
	//*************************
	public void show_video_ad()
	{
		// Unlike the interstitial, this loads nothing when no ad is ready and only shows the
		// connection message.
		if(Advertisement.IsReady())
			{
				Advertisement.Show("rewardedVideo", new ShowOptions(){resultCallback=HandleadResult});
				
			}
		else
		{
			muestra_menu_ad("Please Activate Wifi or \n Internet Data connection \n and Try Again");
		}
		
	}
	//************************
	void HandleadResult(ShowResult result)
	{
			// Only Finished writes an unlock key, and only when video_anuncio_number is 1 to 4.
			// Skipped changes nothing, and Failed shows the connection message.
			switch (result)
			{
				case ShowResult.Finished:
					if(video_anuncio_number==1)
					{
						PlayerPrefs.SetInt("saga2_unblocked",1);
					}
					else if(video_anuncio_number==2)
					{
						PlayerPrefs.SetInt("ssj1_unblocked",1);
					}
					else if(video_anuncio_number==3)
					{
						PlayerPrefs.SetInt("saga3_unblocked",1);
					}
					else if(video_anuncio_number==4)
					{
						PlayerPrefs.SetInt("ssj4_unblocked",1);
					}
					break;
				case ShowResult.Skipped:
					break;
				case ShowResult.Failed:
					muestra_menu_ad("Please Activate Wifi or \n Internet Data connection \n and Try Again.");
					break;
				
			}
	}	
	//********
}
