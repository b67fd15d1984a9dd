/*
 * Drives the Level1_v3 transformation battle from the level selector through the host and checks
 * what it prints and leaves in static state. The helper brings each test to the point where
 * CatControlScript.blast_position2 is set, and the tests take over from there. Transform presses
 * must come within the countdown: enough of them transform the player, the form fires and the
 * state later wears off, while too few lose. The theory wins by pressing symbols and checks which
 * end is recorded and whether Level1_v4 unlocks.
 */
using UnityEngine;
using Xunit;
using static anfitrion;

// The transformation battle, entered from the selector's level1_v3 button; with no ad
// ready the interstitial falls through to the level.
public class Level1_v3Tests
{
    /// <summary>
    /// World x of the clash blast; read before and after a wait to measure how far the player's
    /// shot pushed it.
    /// </summary>
    static float x_choque => t("choqueBlast").position.x;

    /// <summary>
    /// Starts from a fresh selector, enters the level, then steps in 0.05 s slices until
    /// blast_position2 is set or 1200 slices (60 s) pass, so a stuck level fails on the asserts
    /// instead of hanging. All printed output is returned for the caller to search.
    /// </summary>
    static string hasta_la_zona_de_peligro()
    {
        abrir("sayan_enemy_selector_menuv1");
        // Set after abrir, which deletes all prefs; a locked level button does nothing.
        PlayerPrefs.SetInt("Level1_v3_unblocked", 1);
        var salida = ejecutar("wait 0.1", "press level1_v3", "wait 4.1");
        for (int i = 0; i < 1200 && !CatControlScript.blast_position2; i++)
            salida += ejecutar("wait 0.05");
        return salida + ejecutar("wait 0.05");
    }

    [Fact]
    public void Enough_presses_in_time_transform_then_the_form_fires_and_the_state_ends()
    {
        var salida = hasta_la_zona_de_peligro();
        Assert.Contains("gkn_kame_charge5: animator plays gkn_standby", salida);
        Assert.Contains("ki1_normal_effect: particles play", salida);
        // In the danger zone the player label shows the SSJ prompt and the enemy's cpu_level is 0,
        // so it has not yet resumed.
        Assert.Equal(level3_constants.texto_SSJ, texto("texto_player1"));
        Assert.Equal(0f, CatControlScript.cpu_level);

        // Two presses put the SSJ bar at half scale; the third, checked within 0.1 s, triggers the
        // transformation.
        salida = ejecutar("press push_boton1", "press push_boton2");
        Assert.Equal(0.5f, t("barra_SSJ").localScale.x);
        Assert.Contains("animator plays gk_charging", salida);
        salida = ejecutar("press push_boton1", "wait 0.1");
        Assert.Contains("gkn_kame_charge5: animator plays gkn_transform1", salida);
        Assert.Contains("ki_Burts_audio: audio plays", salida);
        Assert.Contains("electric_effect: particles play", salida);

        // Measured across 5.2 s of waits, the transformed shot should move the blast 3.5 to 4.5
        // units.
        float antes = x_choque;
        salida = ejecutar("wait 2");
        Assert.Contains("animator plays gkn_kame_charge", salida);
        Assert.Equal(0.08f, CatControlScript.cpu_level);
        salida = ejecutar("wait 3.2");
        Assert.Contains("explotion1: audio plays", salida);
        Assert.InRange(x_choque - antes, 3.5f, 4.5f);
        // The transform animation plays once and does not repeat during the shot.
        Assert.DoesNotContain("gkn_transform1", salida);
        // The shot's countdown is spent: the enemy's counter waits for its own.
        for (int i = 0; i < 60 && !CatControlScript.blast_position9; i++)
            ejecutar("press boton" + Level1_v1Tests.simbolo());
        ejecutar("wait 0.1");
        Assert.Equal(level3_constants.texto_counter_attack_player2, texto("texto_enemy"));

        // The transformed state is still on after 15 s and has ended, with effects stopped and
        // standby back, by 17 s.
        salida = ejecutar("wait 15");
        Assert.DoesNotContain("ki_electric_audio: audio stops", salida);
        salida = ejecutar("wait 2");
        foreach (var linea in new[] { "ki_electric_audio: audio stops", "electric_effect: particles stop", "ki1_effect: particles stop", "animator plays gkn_standby" })
            Assert.Contains(linea, salida);
    }

    [Fact]
    public void Too_few_presses_before_the_countdown_ends_lose()
    {
        hasta_la_zona_de_peligro();
        // One press and 4.5 s: the countdown reads "0" but the loss only shows after a further 0.5
        // s.
        ejecutar("press push_boton1", "wait 4.5");
        Assert.Equal("0", texto("tiempo"));
        var salida = ejecutar("wait 0.5");
        Assert.Contains("lose_music: audio plays", salida);
        Assert.Contains("animator plays gkn_losepose1", salida);
        Assert.False(Level1_v3.final_win_flag);
    }

    [Theory]
    [InlineData("level1_v3", "scena 3")]
    [InlineData("boton_ok2", "Has completado todos los niveles!!")]
    public void Reaching_the_right_end_wins_records_it_and_sets_final_win_flag(string boton, string registro)
    {
        abrir("sayan_enemy_selector_menuv1");
        PlayerPrefs.SetInt("Level1_v3_unblocked", 1);
        // The flag is static and outlives earlier tests, so it is cleared before the loop tests
        // for it.
        Level1_v3.final_win_flag = false;
        ejecutar("wait 0.1", "press " + boton, "wait 4.1");
        // The enemy's opening charge draws player2 on top and puts it back at 3; player1 is left alone.
        Assert.Equal((3, 0), (GameObject.Find("player2").GetComponent<SpriteRenderer>().sortingOrder, GameObject.Find("player1").GetComponent<SpriteRenderer>().sortingOrder));
        var salida = "";
        // Presses the current symbol button up to 60 times, stopping as soon as the win flag is
        // set.
        for (int i = 0; i < 60 && !Level1_v3.final_win_flag; i++)
            salida += ejecutar("press boton" + Level1_v1Tests.simbolo());
        salida += ejecutar("wait 0.1");
        Assert.True(Level1_v3.final_win_flag);
        Assert.Contains(registro, salida);
        Assert.Contains("win_music: audio plays", salida);
        // Only the level1_v3 entry unlocks Level1_v4; the boton_ok2 entry records the all-levels
        // message and leaves it locked.
        Assert.Equal(boton == "level1_v3" ? 1 : 0, PlayerPrefs.GetInt("Level1_v4_unblocked", 0));
    }
}
