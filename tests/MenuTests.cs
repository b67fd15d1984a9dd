/*
 * Checks the menus through the host: scene changes, panel positions and texts, and the store and
 * quit lines. It also covers which values a level button copies into the static level constants,
 * and that locked buttons copy nothing. Saga 2 is gated behind a rewarded ad, which the tests fake
 * through Advertisement.ReadyForTest, while interstitial levels load at once when no ad is ready.
 * A won level unlocks the next one only while control_avance_sagas.executed_once is clear, and the
 * selector shows unlocked levels white and locked ones grey.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;
using static anfitrion;

// The menus, level launch, ad-gated unlocks and saga progress, through the host.
public class MenuTests
{
    [Fact]
    public void Menu_buttons_open_their_scenes_panels_and_store()
    {
        abrir("Menu_principal_v1");
        // Records the active scene after each press, so the tutorial chain shows each button
        // opening the next page's scene.
        var escenas_abiertas = new List<string>();
        foreach (var boton in new[] { "tap_battle", "boton_menu", "credits_boton", "tutorial_button", "Next_tutorial2", "Next_tutorial3" })
        {
            ejecutar("press " + boton);
            escenas_abiertas.Add(FrameLoop.ActiveScene);
        }
        Assert.Equal(new[] { "sayan_enemy_selector_menuv1", "Menu_principal_v1", "credits_v1", "turorial_v1", "turorial_v2", "turorial_v3" }, escenas_abiertas);

        var paginas = new List<float>();
        // right_arrow pages by -804 and stops at -1608; right_arrow1 pages back by 804 and stops
        // at 0, giving -804, -1608, -1608, -804, 0, 0.
        foreach (var boton in new[] { "right_arrow", "right_arrow", "right_arrow", "right_arrow1", "right_arrow1", "right_arrow1" })
        {
            ejecutar("press " + boton);
            paginas.Add(t("Canvas_menu").localPosition.x);
        }
        Assert.Equal(new[] { -804f, -1608f, -1608f, -804f, 0f, 0f }, paginas);

        // exit_boton shows sub_menu1 at y 0; rate_me2 moves it to y 500 and shows sub_menu2 at
        // (-155, 110).
        ejecutar("press exit_boton");
        Assert.Equal(0f, t("sub_menu1").localPosition.y);
        Assert.Equal("If you like this app Please rate it 5 stars", texto("sub_menu1"));
        ejecutar("press rate_me2");
        Assert.Equal(500f, t("sub_menu1").localPosition.y);
        Assert.Equal(new Vector3(-155f, 110f, 0f), t("sub_menu2").localPosition);
        Assert.Equal("If you like this app Please rate it 5 stars", texto("sub_menu2"));

        string url = "open URL http://play.google.com/store/apps/details?id=YOUR_APP_ID\n";
        // ok_rate and start each print one open-URL line; no_thanks prints the quit line and sets
        // FrameLoop.quit.
        Assert.Equal(url + url, ejecutar("press ok_rate", "press start"));
        Assert.Equal("application quits\n", ejecutar("press no_thanks"));
        Assert.True(FrameLoop.quit);
        // FrameLoop.quit is static, so it is cleared for later tests.
        FrameLoop.quit = false;
    }

    [Fact]
    public void Level_buttons_copy_their_values_and_locked_ones_do_nothing()
    {
        abrir("sayan_enemy_selector_menuv1");
        // Set to -1 first so the assert proves a press on the locked level leaves the constants
        // untouched.
        level2_constants.cpu_level = -1f;
        ejecutar("press level1_v2");
        Assert.Equal("sayan_enemy_selector_menuv1", FrameLoop.ActiveScene);
        Assert.Equal(-1f, level2_constants.cpu_level);

        PlayerPrefs.SetInt("Level1_v2_unblocked", 1);
        ejecutar("press level1_v2");
        Assert.Equal("Level1_v2a", FrameLoop.ActiveScene);
        Assert.Equal((0.04f, 3f, 0f, true, 2), (level2_constants.cpu_level, level2_constants.hit_level, level2_constants.miss_level, level2_constants.habilitar_efecto_planeta, level2_constants.reload_level));

        // level1_v1 needs no unlock key.
        ejecutar("press tap_battle", "press level1_v1");
        Assert.Equal("Level1_v1a", FrameLoop.ActiveScene);
        Assert.Equal((0.02f, 4f, 300f, 10, 1), (level1_constants.cpu_level, level1_constants.hit_level, level1_constants.tiempo_regresivo, level1_constants.Valor_total_Errores, level1_constants.reload_level));
    }

    [Fact]
    public void With_no_ad_ready_gated_levels_prompt_and_interstitial_levels_load_at_once()
    {
        abrir("sayan_enemy_selector_menuv1");
        PlayerPrefs.SetInt("Level2_v1_unblocked", 1);
        // With Level2_v1 unlocked but no saga2 key, level2_v2 shows the video prompt at y 0 and
        // does not load.
        ejecutar("press level2_v2");
        Assert.Equal("sayan_enemy_selector_menuv1", FrameLoop.ActiveScene);
        Assert.Equal(0f, t("video_menu").localPosition.y);
        Assert.Equal("Please Get Full Version or Watch Video Ad to Unlock Saga 2", texto("video_menu"));

        // With no ad ready, ok_video_ad swaps in the connection message; cancel hides the panel at
        // y 500 and grants no key.
        ejecutar("press ok_video_ad");
        Assert.Equal(0f, t("video_menu").localPosition.y);
        Assert.Equal("Please Activate Wifi or \n Internet Data connection \n and Try Again", texto("video_menu"));
        ejecutar("press cancel_video_boton");
        Assert.Equal(500f, t("video_menu").localPosition.y);
        Assert.Equal(0, PlayerPrefs.GetInt("saga2_unblocked", 0));

        PlayerPrefs.SetInt("Level1_v3_unblocked", 1);
        // These buttons go through an interstitial, and with no ad ready they load their scene
        // straight away and copy their bar and reload values.
        ejecutar("press level1_v3");
        Assert.Equal("Level1_v3", FrameLoop.ActiveScene);
        Assert.Equal((0.59999996f, 3), (level3_constants.bar_level, level3_constants.reload_level));

        ejecutar("press boton_ok2");
        Assert.Equal("Level3_v4_4", FrameLoop.ActiveScene);
        Assert.Equal((1.6999999f, 11), (level3_constants.bar_level, level3_constants.reload_level));
    }

    [Fact]
    public void A_rewarded_ad_watched_to_the_end_grants_its_key()
    {
        abrir("sayan_enemy_selector_menuv1");
        PlayerPrefs.SetInt("Level2_v1_unblocked", 1);
        // Makes an ad ready that reports Finished; the finally block restores the not-ready state
        // so later tests see no ad even if this one fails.
        Advertisement.ReadyForTest(true, ShowResult.Finished);
        try
        {
            ejecutar("press level2_v2", "press ok_video_ad");
        }
        finally
        {
            Advertisement.ReadyForTest(false, ShowResult.Failed);
        }
        Assert.Equal(1, PlayerPrefs.GetInt("saga2_unblocked", 0));
        ejecutar("press level2_v2");
        Assert.Equal("Level2_v1a", FrameLoop.ActiveScene);
    }

    [Fact]
    public void A_won_level_unlocks_the_next_once_and_the_selector_tints_it_white()
    {
        abrir("Level1_v1a");
        ejecutar("wait 0.1");
        // Cleared so the first call records the win and sets Level1_v2_unblocked; the second call,
        // with executed_once now set, leaves the reset key at 0.
        control_avance_sagas.executed_once = false;
        control_avance_sagas.registro_nivel_ganado();
        Assert.Equal(1, PlayerPrefs.GetInt("Level1_v2_unblocked", 0));
        PlayerPrefs.SetInt("Level1_v2_unblocked", 0);
        control_avance_sagas.registro_nivel_ganado();
        Assert.Equal(0, PlayerPrefs.GetInt("Level1_v2_unblocked", 0));

        PlayerPrefs.SetInt("Level1_v2_unblocked", 1);
        ejecutar("press tap_battle", "wait 0.1");
        // Locked levels are expected in this grey and the unlocked level1_v2 in white.
        var gris = new Color(0.45490196f, 0.45490196f, 0.45490196f);
        Assert.Equal(new Color(1, 1, 1), GameObject.Find("level1_v2").GetComponent<Image>().color);
        foreach (var nivel in new[] { "level1_v3", "level1_v4", "level2_v1", "level2_v2", "level2_v3", "level2_v4", "level3_v1", "level3_v2", "level3_v3", "level3_v4" })
            Assert.Equal(gris, GameObject.Find(nivel).GetComponent<Image>().color);
    }
}
