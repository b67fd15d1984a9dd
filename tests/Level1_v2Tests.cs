/*
 * Plays the tap level from the selector menu by pressing the tap buttons or botonFail and checks
 * the clash's movement, the moving tap buttons, the zone-triggered counters and both endings.
 * entrar unlocks the chosen level's key before pressing its menu button. It returns the output so
 * the caller can check effects fired during the opening. Each test then drives single frames,
 * presses or waits, and reads positions, texts and printed lines.
 */
using UnityEngine;
using Xunit;
using static anfitrion;

// The tap battle, entered from the selector's level buttons.
public class Level1_v2Tests
{
    static float x_choque => t("choqueBlast").position.x;

    static string entrar(string boton, string llave)
    {
        abrir("sayan_enemy_selector_menuv1");
        PlayerPrefs.SetInt(llave, 1);
        return ejecutar("wait 0.1", "press " + boton, "wait 4.1");
    }

    [Fact]
    public void Taps_push_the_clash_and_botonFail_pulls_it()
    {
        // Level2_v2a: hit_level 3 and miss_level 1, each step 0.3, against a CPU of about 1 unit a second.
        Assert.Contains("efecto_planeta: particles play", entrar("level2_v1", "Level2_v2_unblocked"));
        foreach (var (boton, paso) in new[] { ("botonx", 0.9f), ("boton0", 0.9f), ("botonFail", -0.3f) })
        {
            float antes = x_choque;
            var salida = ejecutar("press " + boton);
            // The range admits up to 0.1 less than the step for the CPU's pull in the same frame.
            // For example, botonx must move the clash between 0.8 and 0.901.
            Assert.InRange(x_choque - antes, paso - 0.1f, paso + 0.001f);
            Assert.Contains(boton == "botonFail" ? "-15_particle: particles play" : "+15_particle: particles play", salida);
        }
    }

    [Fact]
    public void Tap_buttons_sweep_and_spin_inside_their_bands()
    {
        entrar("level1_v2", "Level1_v2_unblocked");
        var boton1 = t("JumpButton (1)");
        var boton2 = t("JumpButton (2)");
        var x1 = new List<float>();
        var y2 = new List<float>();
        // Stepping 200 single frames checks that the first button turns exactly 7.5 degrees every
        // frame.
        for (int i = 0; i < 200; i++)
        {
            float giro = boton1.eulerAngles.z;
            FrameLoop.Step();
            Assert.Equal(7.5f, boton1.eulerAngles.z - giro, 3);
            x1.Add(boton1.position.x);
            y2.Add(boton2.position.y);
        }
        // The second button spins the other way, so its angle goes negative.
        Assert.True(boton2.eulerAngles.z < 0);
        // At 800 by 480, the first button's x must reach about 521.8 and 695.6 within 3 pixels.
        // The second button's y must reach about 100.0 and 370.0 within 15 pixels.
        Assert.InRange(x1.Min(), Screen.width * 0.6523f - 3f, Screen.width * 0.6523f);
        Assert.InRange(x1.Max(), Screen.width * 0.86953f, Screen.width * 0.86953f + 3f);
        Assert.InRange(y2.Min(), Screen.height * 0.2083f - 15f, Screen.height * 0.2083f);
        Assert.InRange(y2.Max(), Screen.height * 0.7708f, Screen.height * 0.7708f + 15f);
    }

    [Fact]
    public void Zone_9_brings_the_enemy_counter_and_zone_2_the_rescue_charge()
    {
        entrar("level1_v2", "Level1_v2_unblocked");
        // botonx is pressed until the clash reaches zone 9.
        while (!CatControlScript.blast_position9)
            ejecutar("press botonx");
        var salida = ejecutar("wait 0.1");
        Assert.Equal(Level1_v2.texto_counter_attack_player2, texto("texto_enemy"));
        float antes = x_choque;
        salida = ejecutar("wait 2.6");
        Assert.Contains("counter_attack1: audio plays", salida);
        // Five hits of 3 x 0.3, and the CPU's push meanwhile.
        Assert.InRange(antes - x_choque, 4.5f, 5.5f);

        salida = "";
        // This waits at most 1200 steps of 0.05 s, that is 60 s, for the enemy's push to bring the
        // clash into zone 2.
        for (int i = 0; i < 1200 && !CatControlScript.blast_position2; i++)
            salida += ejecutar("wait 0.05");
        salida += ejecutar("wait 0.1");
        Assert.Contains("ki1_effect: particles play", salida);
        Assert.Equal(Level1_v2.texto_counter_attack_player1, texto("texto_player1"));
        antes = x_choque;
        salida = ejecutar("wait 3.1");
        Assert.Contains("explotion1: audio plays", salida);
        // The rescue shot moves the clash right by 3 to 4.5 units.
        Assert.InRange(x_choque - antes, 3f, 4.5f);

        // The shot's countdown is spent: a second counter waits for its own.
        for (int i = 0; i < 60 && !CatControlScript.blast_position9; i++)
            ejecutar("press botonx");
        ejecutar("wait 0.1");
        Assert.Equal(Level1_v2.texto_counter_attack_player2, texto("texto_enemy"));
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void The_right_end_wins_and_the_left_end_loses(bool victoria)
    {
        entrar("level1_v2", "Level1_v2_unblocked");
        // For a loss the press loop is skipped, and placing the clash at x -20 puts it past the
        // left end.
        if (!victoria) t("choqueBlast").position = new Vector3(-20f, -1.81f, 0f);
        var salida = "";
        for (int i = 0; i < 40 && victoria && !CatControlScript.blast_position10; i++)
            salida += ejecutar("press botonx");
        salida += ejecutar("wait 0.1");
        Assert.Contains(victoria ? "win_music: audio plays" : "lose_music: audio plays", salida);
        Assert.Contains(victoria ? "lose_effect2: particles play" : "head_starts: particles play", salida);
        Assert.Equal(victoria ? 1 : 0, PlayerPrefs.GetInt("Level1_v3_unblocked", 0));
        float fin = x_choque;
        ejecutar("press botonx", "wait 1");
        // Once the battle has ended, a press followed by a second of waiting leaves the clash
        // exactly where it stopped.
        Assert.Equal(fin, x_choque);
    }
}
