/*
 * Drives the player's and enemy's sprite animations for the beam clashes and the transformation
 * sequence by reading static flags from Level1_v3 and level3_constants every frame. Each sequence
 * starts when its flag is up and its animcount latch is 0. It sets the latch, arms a countdown and
 * finishes on a later frame when the countdown runs out, then hands control back through Level1_v3
 * flags such as desplazar_choque. Sound requests go out as static bools plus audio_count = 1 for
 * audio_manager1_v3 to pick up. Scene objects are looked up by name once in Start, so they must
 * exist and be active then.
 */
using UnityEngine;

public class animator1_manager1_v3 : MonoBehaviour
{

    // Start is called before the first frame update
    private Animator animator1;
    private Rigidbody2D rb;
    private GameObject anime_rush_player2;
    private GameObject anime_rush_player1;
    private GameObject anime_rush_SSJ;
    private GameObject gkn_kame_charge5;
    private GameObject player2;
    private GameObject player1;
    private GameObject blast_section2;
    private GameObject blast_section1;
    private GameObject choqueBlast;
    private GameObject ElectricBeam;
    private GameObject kamehame1;
    private GameObject point_light1;
    private GameObject ki1_effect;
    private GameObject push_boton1;
    private GameObject push_boton2;
    private GameObject molde_barra;
    private GameObject barra_SSJ;
    private GameObject electric_effect;

    /// <summary>
    /// Static start latches shared by every instance: a sequence runs its start step only while its
    /// counter is 0, and then sets it to 1. Start zeroes all five, and within this class only
    /// initial_kamehame returns animcount and animcount2 to 0, once the opening beams reach their
    /// limits.
    /// </summary>
    public static int animcount;
    public static int animcount2;
    public static int animcount3;
    public static int animcount4;
    public static int animcount5;
    /// <summary>
    /// tiempo, timeout_ready and inicia_cuentaregresiva form one countdown shared by the enemy
    /// counter-attack, player counter-attack and enemy opening charges. tiempo2 and its pair serve
    /// only the player's opening charge. Setting the start flag to 1 together with a duration arms
    /// it, and Update sets the ready flag once the value falls below 0.
    /// </summary>
    float tiempo;
    float tiempo2;
    bool timeout_ready;
    bool timeout_ready2;
    int inicia_cuentaregresiva;
    int inicia_cuentaregresiva2;
    /// <summary>
    /// Set when a charge starts and cleared when its second stage (shot or release) runs. The
    /// variant ending in 2 belongs to the enemy.
    /// </summary>
    bool bandera_segunda_animacion;
    bool bandera_segunda_animacion2;
    /// <summary>
    /// Raised when the player's or the enemy's charge starts, and static so other components can
    /// read them. The player flag is lowered again when the shot fires.
    /// </summary>
    public static bool bandera_enable_kame_charge;
    public static bool bandera_enable_kame_charge_enemy;
    public static bool kame_charge_audio;
    public static bool enemy_charge_audio;
    public static bool kame_fire_audio;
    /// <summary>
    /// Handshake with the audio objects: a sequence sets audio_count to 1 and raises one of the
    /// flags above. The audio object whose name matches plays once, then sets audio_count to 2 and
    /// clears the flag.
    /// </summary>
    public static int audio_count = 1;
    /// <summary>
    /// True while a charge, standby or end-of-transformation step is on screen. It is set back to
    /// false when a charge's shot or release step runs.
    /// </summary>
    public static bool bandera_animacion_en_proceso;
    void Start()
    {
        // GameObject.Find only returns active objects. Any of these that is missing or inactive
        // when Start runs stays null, and its first use below fails.
        animator1 = GetComponent<Animator>();
        anime_rush_player2 = GameObject.Find("anime_rush_player2");
        anime_rush_player1 = GameObject.Find("anime_rush_player1");
        gkn_kame_charge5 = GameObject.Find("gkn_kame_charge5");
        player2 = GameObject.Find("player2");
        player1 = GameObject.Find("player1");
        blast_section1 = GameObject.Find("blast_section1");
        blast_section2 = GameObject.Find("blast_section2");
        choqueBlast = GameObject.Find ("choqueBlast");
        kamehame1 = GameObject.Find("kamehame1");
        ElectricBeam = GameObject.Find("ElectricBeam");
        point_light1 = GameObject.Find("point_light1");
        anime_rush_SSJ = GameObject.Find("anime_rush_SSJ");
        ki1_effect = GameObject.Find("ki1_effect");
        push_boton1 = GameObject.Find("push_boton1");
        push_boton2 = GameObject.Find("push_boton2");
        molde_barra = GameObject.Find("molde_barra");
        barra_SSJ = GameObject.Find("barra_SSJ");
        electric_effect = GameObject.Find("electric_effect");
        // Static values outlive a scene, so zeroing the latches here lets every sequence start
        // again after the scene is loaded anew.
        animcount = 0;
        animcount2 = 0;
        animcount3 = 0;
        animcount4 = 0;
        animcount5 = 0;
    }

    // Update is called once per frame
    void Update()
    {
        // Countdown step. With tiempo = 2.5 and frames of about 0.0167 s, the value drops below 0
        // after roughly 150 frames. This runs before the sequence branches, so they see
        // timeout_ready in that same frame.
        if (inicia_cuentaregresiva == 1)
        {
            tiempo -= Time.deltaTime;
            if (tiempo < 0)
            {
                timeout_ready = true;
                inicia_cuentaregresiva = 0;
            }

        }
        // The same countdown for tiempo2, used only by the player's opening charge, so it can run
        // alongside the enemy's countdown without sharing a ready flag.
        if (inicia_cuentaregresiva2 == 1)
        {
            tiempo2 -= Time.deltaTime;
            if (tiempo2 < 0)
            {
                timeout_ready2 = true;
                inicia_cuentaregresiva2 = 0;
            }

        }
        // Enemy counter-attack charge. It sits outside the name test below, so it is checked on
        // every object that carries this component. First frame: shows the enemy caption, raises
        // player2's sprite order to 5, moves anime_rush_player2 to y 1.9 and arms a 2.5 s
        // countdown on tiempo.
        if (Level1_v3.bandera_enable_kame_charge_enemy == true && animcount2 == 0)
        {
            Level1_v3.texto_enemy = Level1_v3.texto_counter_attack_player2;
            bandera_animacion_en_proceso = true;
            bandera_enable_kame_charge_enemy = true;
            animcount2 = 1;
            player2.GetComponent<SpriteRenderer>().sortingOrder = 5;
            anime_rush_player2.transform.position = new Vector3(-0.3f, 1.9f, 0f);
            audio_count = 1;
            enemy_charge_audio = true;
            tiempo = 2.5f;
            inicia_cuentaregresiva = 1;
            bandera_segunda_animacion2 = true;
        }
        else if (Level1_v3.bandera_enable_kame_charge_enemy == true && bandera_segunda_animacion2 == true)
        {
            if(timeout_ready == true)
            {
                audio_count = 1;
                Level1_v3.counter_attack1_audio = true;
                Level1_v3.texto_enemy = string.Empty;
                timeout_ready = false;
                bandera_segunda_animacion2 = false;
                player2.GetComponent<SpriteRenderer>().sortingOrder = 3;
                anime_rush_player2.transform.position = new Vector3(-0.3f, -35f, 0f);
                bandera_animacion_en_proceso = false;
                Level1_v3.desplazar_choque = true;
            }
         }
        // From here to the end of Update, code runs only on the object named gkn_kame_charge5, so
        // that object alone drives the player's sequences.
        if (gameObject.name == "gkn_kame_charge5")//jugador
        {
            // Player counter-attack charge. It picks the charge clip for animacion_number 0 to 4;
            // any other value plays no clip, but the rest of the step still runs. It shows the
            // player caption, disables all controls and arms a 3 s countdown on the shared tiempo.
            if (Level1_v3.enable_gkn_kame_charge == true && animcount == 0)
            {
                Level1_v3.texto_player1 = Level1_v3.texto_counter_attack_player1;
                bandera_animacion_en_proceso = true;
                bandera_enable_kame_charge = true;
                animcount = 1;
                gkn_kame_charge5.GetComponent<SpriteRenderer>().sortingOrder = 5;
                anime_rush_player1.transform.position = new Vector3(-0.3f, 8.4f, 0f);
                if (level3_constants.animacion_number == 0)
                {
                    animator1.Play("gkn_kame_charge", -1, 0f);
                }
                else if (level3_constants.animacion_number == 1)
                {
                    animator1.Play("gks_kame_charge", -1, 0f);
                }
                else if (level3_constants.animacion_number == 2)
                {
                    animator1.Play("gkss3_kame_charge", -1, 0f);
                }
                else if (level3_constants.animacion_number == 3)
                {
                    animator1.Play("gkss4_kame_charge", -1, 0);
                }
                else if (level3_constants.animacion_number == 4)
                {
                    animator1.Play("fusion_ssj4_kame_charge", -1, 0);
                }

                audio_count = 1;
                kame_charge_audio = true;
                tiempo = 3f;
                inicia_cuentaregresiva = 1;
                bandera_segunda_animacion = true;
                Level1_v3.disable_all_controls = true;
            }
            // Shot stage. timeout_ready is shared with the enemy branch above, which also clears
            // it, so whichever second stage sees it true first consumes it. Plays the matching
            // shoot clip, drops the sprite order to 0, moves anime_rush_player1 to y -35.8,
            // requests the fire sound and re-enables controls.
            if (Level1_v3.enable_gkn_kame_charge == true && bandera_segunda_animacion == true && timeout_ready == true)
            {
                Level1_v3.texto_player1 =  string.Empty ;
                timeout_ready = false;
                bandera_segunda_animacion = false;
                bandera_enable_kame_charge = false;
                if(level3_constants.animacion_number == 0){
                    animator1.Play("gkn_kame_shoot", -1, 0f);
                }
                else if(level3_constants.animacion_number == 1){
                    animator1.Play("gks_shoot", -1, 0f);
                }
                else if(level3_constants.animacion_number == 2){
                    animator1.Play("gkss3_shoot", -1, 0f);
                }
                else if(level3_constants.animacion_number == 3){
                    animator1.Play("gkss4_shoot", -1, 0);
                }
                else if(level3_constants.animacion_number == 4){
                    animator1.Play("fusion_ss4_shoot", -1, 0);
                }
                gkn_kame_charge5.GetComponent<SpriteRenderer>().sortingOrder = 0;
                anime_rush_player1.transform.position = new Vector3(-0.3f, -35.8f, 0f);
                bandera_animacion_en_proceso = false;
                Level1_v3.desplazar_choque_derecha2 = true;
                audio_count = 1;
                kame_fire_audio = true;
                Level1_v3.disable_all_controls = false;
                Level1_v3.parche1_desactiva_controls = false;
            }

        // Standby before the transformation. It uses the same animcount latch as the charge, so it
        // starts only while no other player sequence has set the latch. It clears
        // player_standby_animation itself and disables controls until the transformation ends.
        if(Level1_v3.player_standby_animation == true && animcount==0)
        {
            Level1_v3.texto_player1 = string.Empty;
            bandera_animacion_en_proceso = true;
            animcount = 1;
            gkn_kame_charge5.GetComponent<SpriteRenderer>().sortingOrder = 5;
            anime_rush_SSJ.transform.position = new Vector3(-0.3f, 8.4f, 0f);
            if (level3_constants.animacion_number == 4){
                animator1.Play("fusion_ssj4_standby", -1, 0f);
            }else{
            animator1.Play("gkn_standby", -1, 0f);}
            // Repositions the character and UI (button and bar anchors) for the standby/transform
            // phase; the end-of-transformation branch moves them back out for the fight.
            gkn_kame_charge5.transform.localPosition = new Vector3(-1.07f, 0.31f, -0.05f);
            push_boton1.transform.localPosition = new Vector3(-292f, -100f, 0.0f);
            push_boton2.transform.localPosition = new Vector3(292f, -100f, 0.0f);
            molde_barra.transform.localPosition = new Vector3(-2.14f, 1.43f, 0.0f);
            barra_SSJ.transform.localPosition = new Vector3(-2.14f, -0.43f, 0.0f);
            Level1_v3.player_standby_animation = false;
            Level1_v3.disable_all_controls = true;
        }
        // Second transformation stage, started once through animcount4. It plays the charging
        // clip, or the fusion variant when animacion_number is 4.
        if (Level1_v3.bandera_tranformar_SSJ_etapa2 == true && animcount4 == 0)
        {
            animcount4 = 1;
            if (level3_constants.animacion_number == 4){
                animator1.Play("fusion_ss4_animation1", -1, 0f);
            }else{
                animator1.Play("gk_charging", -1, 0f);
            }
        }
        // Plays the standby clip again once, latched by animcount5, without moving anything.
        if (Level1_v3.player_standby_animation2 == true && animcount5 == 0)
        {
            animcount5 = 1;
            if(level3_constants.animacion_number == 4){
                animator1.Play("fusion_ssj4_standby", -1, 0f);
            }else{
                animator1.Play("gkn_standby", -1, 0f);
            }
        }

        // Transformation clip chosen by animacion_number. It shares the animcount latch, so it
        // starts only if neither a charge nor the standby step has already set it. It also moves
        // ki1_effect beside the character.
        if(Level1_v3.bandera_tranformar_SSJ_animation == true && animcount == 0)
        {
            animcount = 1;
            ki1_effect.transform.localPosition = new Vector3(-1.13f, -0.55f, -0.1f);
            if (level3_constants.animacion_number == 0)
            {
                animator1.Play("gkn_transform1", -1, 0f);
            }
            else if (level3_constants.animacion_number == 1)
            {
                animator1.Play("gkn_transform2", -1, 0f);
            }
            else if (level3_constants.animacion_number == 2)
            {
                animator1.Play("gkn_transform3", -1, 0f);
            }
            else if (level3_constants.animacion_number == 3)
            {
                animator1.Play("gkn_transform4", -1, 0f);
            }
            else if (level3_constants.animacion_number == 4)
            {
                animator1.Play("fusion_ss4_final_standby", -1, 0);
            }
        }
        // End of the transformation, latched by animcount3. It returns the character to its fight
        // position, moves anime_rush_SSJ to y -35.8 and moves the bar down to y -100. The buttons
        // are placed by world position here but by local position in the standby step. Controls
        // are re-enabled.
        if (Level1_v3.fin_transformacion_SSJ == true && animcount3==0)
        {
            Level1_v3.texto_player1 = Level1_v3.texto_counter_attack_player1;
            bandera_animacion_en_proceso = true;
            animcount3 = 1;
            gkn_kame_charge5.GetComponent<SpriteRenderer>().sortingOrder = 5;
                gkn_kame_charge5.transform.localPosition = new Vector3(-0.034f, -0.001f, -0.05f);
                anime_rush_SSJ.transform.position = new Vector3(-0.3f, -35.8f, 0f);
                ki1_effect.transform.localPosition = new Vector3(-0.067f, -0.83f, 0.0f);
                electric_effect.transform.localPosition = new Vector3(-0.118f, -0.305f, 0.0f);
                push_boton1.transform.position = new Vector3(-200f, 250f, 0.0f);
                push_boton2.transform.position = new Vector3(-1720f, 250f, 0.0f);
                molde_barra.transform.localPosition = new Vector3(-2.14f, -2.25f, 0.0f);
                barra_SSJ.transform.localPosition = new Vector3(-2.14f, -100f, 0.0f);
                Level1_v3.player_standby_animation = false;
                Level1_v3.disable_all_controls = false;
            }
            // Win pose has no latch. The flag is cleared on the frame it is seen, so the clip
            // restarts only when the flag is raised again.
            if (Level1_v3.player_win_animation == true)
            {
                Level1_v3.player_win_animation = false;
                if (level3_constants.animacion_number == 0)
                {
                    animator1.Play("gkn_standby", -1, 0f);
                }
                else if (level3_constants.animacion_number == 1)
                {
                    animator1.Play("gk_ssj_standby", -1, 0f);
                }
                else if (level3_constants.animacion_number == 2)
                {
                    animator1.Play("gkss3_stand_by", -1, 0f);
                }
                else if (level3_constants.animacion_number == 3)
                {
                    animator1.Play("gkss4_standby", -1, 0);
                }
                else if (level3_constants.animacion_number == 4)
                {
                    animator1.Play("fusion_ss4_final_standby", -1, 0);
                }

            }
            // The lose pose plays the same clip whatever animacion_number is.
            if (Level1_v3.player_lose_animation == true)
            {
                animator1.Play("gkn_losepose1", -1, 0f);
                Level1_v3.player_lose_animation = false;
            }
        }
        // Runs every frame after the sequences above, on every object with this component; its
        // player part has its own name test.
        initial_kamehame();
    }
    /// <summary>
    /// Opening clash: enemy charge, then player charge, each followed by the beams moving. Re-arms
    /// animcount2 and animcount when the beams reach their limits.
    /// </summary>
    void initial_kamehame()
    {
        // Enemy opening charge. It shares animcount2, tiempo and timeout_ready with the enemy
        // counter-attack branch in Update, which is checked earlier in the same frame. It arms a 3
        // s countdown but does not move anime_rush_player2.
        if (Level1_v3.bandera_initial_kamahame == true && animcount2 == 0)
        {
            bandera_animacion_en_proceso = true;
            bandera_enable_kame_charge_enemy = true;
            animcount2 = 1;
            player2.GetComponent<SpriteRenderer>().sortingOrder = 5;
            audio_count = 1;
            enemy_charge_audio = true;
            tiempo = 3f;
            inicia_cuentaregresiva = 1;
            bandera_segunda_animacion2 = true;
        }
        else if (Level1_v3.bandera_initial_kamahame == true && bandera_segunda_animacion2 == true)
        {
            if (timeout_ready == true)
            {
                Level1_v3.texto_enemy = string.Empty;
                timeout_ready = false;
                bandera_segunda_animacion2 = false;
                player2.GetComponent<SpriteRenderer>().sortingOrder = 3;
                bandera_animacion_en_proceso = false;
                Level1_v3.desplazar_choque_initial = true;
                audio_count = 1;
                Level1_v3.counter_attack1_audio = true;
            }
        }
        if(Level1_v3.desplazar_choque_initial == true)
        {
            // The enemy opening ends once blast_section2 reaches local x -1.80 or less, for
            // example at -1.81. This re-arms animcount2, lowers bandera_initial_kamahame and puts
            // choqueBlast at a fixed world position.
            if(blast_section2.transform.localPosition.x <= -1.80f)
            {
                Level1_v3.desplazar_choque_initial = false;
                animcount2 = 0;
                Level1_v3.bandera_initial_kamahame = false;
                choqueBlast.transform.position = new Vector3(-3.06f, -1.81f, 0f);
            }
        }
        if (gameObject.name == "gkn_kame_charge5")//jugador
        {
            // Player opening charge. It counts down on tiempo2, so it runs independently of the
            // enemy's countdown. It always plays the base charge clip, whatever animacion_number
            // is, and keeps controls disabled until the shot.
            if (Level1_v3.bandera_initial_kamahame2 == true && animcount == 0)
            {
                Level1_v3.disable_all_controls = true;
                bandera_animacion_en_proceso = true;
                bandera_enable_kame_charge = true;
                animcount = 1;
                gkn_kame_charge5.GetComponent<SpriteRenderer>().sortingOrder = 4;
                animator1.Play("gkn_kame_charge", -1, 0f);
                audio_count = 1;
                kame_charge_audio = true;
                tiempo2 = 3f;
                inicia_cuentaregresiva2 = 1;
                bandera_segunda_animacion = true;

            }
            // After 3 s on tiempo2, this plays the base shot clip and places ElectricBeam,
            // kamehame1 and point_light1 at fixed local positions for the shot. It then raises
            // desplazar_choque_derecha2_initial and requests the fire sound.
            if (Level1_v3.bandera_initial_kamahame2 == true && bandera_segunda_animacion == true && timeout_ready2 == true)
            {
                Level1_v3.disable_all_controls = false;
                Level1_v3.texto_player1 = string.Empty;
                bandera_segunda_animacion = false;
                bandera_enable_kame_charge = false;
                animator1.Play("gkn_kame_shoot", -1, 0f);
                gkn_kame_charge5.GetComponent<SpriteRenderer>().sortingOrder = 0;
                bandera_animacion_en_proceso = false;
                Level1_v3.desplazar_choque_derecha2_initial = true;
                ElectricBeam.transform.localPosition = new Vector3(-0.973f, 0.213f, 0f);
                kamehame1.transform.localPosition = new Vector3(-0.649f, 0.31f, 0f);
                point_light1.transform.localPosition = new Vector3(-0.935f, 0.233f, -0.05382343f);
                audio_count = 1;
                kame_fire_audio = true;
            }
            if (Level1_v3.bandera_initial_kamahame2 == true)
            {
                // The player's initial beam counts as done once its scale reaches about 5.625,
                // which re-arms the player latch.
                if(blast_section1.transform.localScale.x >= 5.625001f)
                {
                    Level1_v3.desplazar_choque_derecha2_initial = false;
                    animcount = 0;
                    Level1_v3.bandera_initial_kamahame2 = false;
                }
            }
        }
    }
}
