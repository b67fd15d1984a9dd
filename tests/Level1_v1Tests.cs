/*
 * Plays the symbol-stream level from the selector menu by pressing the buttons whose sprites match
 * the symbol the stream asks for, or deliberately wrong ones. It checks how far the clash moves,
 * the texts and sounds of each counter, and the win and loss endings. entrar runs the menu and
 * waits out the opening, so each later step starts in open play. pulsar and ejecutar return the
 * printed output, which the asserts search for audio, particle and animator lines.
 */
using UnityEngine;
using Xunit;
using static anfitrion;

// The symbol-stream battle, entered from the selector's level1_v1 button.
public class Level1_v1Tests
{
    static float x_choque => t("choqueBlast").position.x;

    // The symbol the stream asks for now, read from its sprite as a player reads it.
    internal static int simbolo() => int.Parse(GameObject.Find("b" + (ramdonbotton.counter + 1)).GetComponent<SpriteRenderer>().sprite.name.Substring(3));

    /// <summary>
    /// A wrong press uses the next symbol in a cycle of eight, for example 3 gives 4 and 8 gives 1,
    /// so it never equals the shown one.
    /// </summary>
    static string pulsar(bool acierto) => ejecutar("press boton" + (acierto ? simbolo() : simbolo() % 8 + 1));

    static void entrar(string boton = "level1_v1")
    {
        abrir("sayan_enemy_selector_menuv1");
        // The 0.1 s wait lets the menu start, and the 4.1 s wait outlasts the opening, after which
        // the tutorial panel has moved away.
        ejecutar("wait 0.1", "press " + boton, "wait 4.1");
    }

    [Fact]
    public void Opening_leaves_the_clash_at_its_mark_then_the_cpu_pushes_it_left()
    {
        abrir("sayan_enemy_selector_menuv1");
        ejecutar("press level1_v1", "wait 1");
        // After one second the tutorial panel is still on screen, at y 0.
        Assert.Equal(0f, t("tutorial").localPosition.y);
        ejecutar("wait 3.1");
        // Once the opening ends, the clash rests at about x -3.065 and the CPU strength is set to
        // 0.02.
        Assert.InRange(x_choque, -3.07f, -3.06f);
        Assert.Equal(500f, t("tutorial").localPosition.y);
        Assert.Equal(0.02f, CatControlScript.cpu_level);
        ejecutar("wait 2");
        Assert.InRange(x_choque, -3.2f, -3.1f);
        // Two seconds of CPU pushing move the clash only a little left, and the timer text then
        // reads 297.
        Assert.Equal("297", texto("tiempo"));
    }

    [Fact]
    public void Shown_symbols_push_the_clash_and_a_perfect_stream_charges_a_shot()
    {
        entrar();
        for (int i = 0; i < 7; i++)
        {
            float antes = x_choque;
            pulsar(true);
            // Each matching press moves the clash right by about 1.2, the small range allowing for
            // the CPU's push.
            Assert.InRange(x_choque - antes, 1.19f, 1.21f);
        }
        var salida = ejecutar("wait 0.1");
        Assert.Equal("gkn_kame_charge", GameObject.Find("gkn_kame_charge5").GetComponent<Animator>().state);
        Assert.Equal(level1_constants.texto_counter_attack_player1, texto("texto_player1"));

        float antes_del_disparo = x_choque;
        salida = ejecutar("wait 3.2");
        Assert.Contains("explotion1: audio plays", salida);
        // Five hits of 4 x 0.3, less the CPU push during the 3 s charge.
        Assert.InRange(x_choque - antes_del_disparo, 5.7f, 6f);

        // The shot's countdown is spent: the enemy's counter waits for its own.
        for (int i = 0; i < 10; i++)
            pulsar(false);
        ejecutar("wait 0.05");
        Assert.Equal(level1_constants.texto_counter_attack_player2, texto("texto_enemy"));
    }

    [Fact]
    public void Misses_up_to_the_error_limit_bring_the_enemy_counter_each_time()
    {
        entrar();
        // Misses are repeated a second time to show the counter comes back after the first one is
        // spent.
        for (int vez = 0; vez < 2; vez++)
        {
            for (int i = 0; i < 10; i++)
                pulsar(false);
            ejecutar("wait 0.05");
            Assert.Equal(level1_constants.texto_counter_attack_player2, texto("texto_enemy"));
            float antes = x_choque;
            var salida = ejecutar("wait 2.7");
            Assert.Contains("counter_attack1: audio plays", salida);
            // Over 2.7 s the enemy counter drives the clash 6 to 6.2 units left.
            Assert.InRange(antes - x_choque, 6f, 6.2f);
        }
    }

    [Fact]
    public void Reaching_the_right_end_wins_and_unlocks_the_next_level()
    {
        entrar();
        var salida = "";
        // The loop stops at 40 rounds, each a correct press plus half a second.
        for (int i = 0; i < 40 && !Level1_v1.final_win_flag; i++)
            salida += pulsar(true) + ejecutar("wait 0.5");
        Assert.True(Level1_v1.final_win_flag);
        salida += ejecutar("wait 0.1");
        foreach (var linea in new[] { "scena 1", "music: audio stops", "win_music: audio plays", "lose_effect2: particles play", "gkn_kame_charge5: animator plays gkn_standby" })
            Assert.Contains(linea, salida);
        Assert.Equal(1, PlayerPrefs.GetInt("Level1_v2_unblocked", 0));
        // Winning unlocks Level1_v2 and sets the CPU strength back to 0.
        Assert.Equal(0f, CatControlScript.cpu_level);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void The_countdown_running_out_or_the_left_end_loses(bool por_tiempo)
    {
        abrir("sayan_enemy_selector_menuv1");
        // Level2_v3 is unlocked by hand. Losing must leave the next key, Level2_v4, at 0.
        PlayerPrefs.SetInt("Level2_v3_unblocked", 1);
        ejecutar("wait 0.1", "press level2_v3", "wait 4.1");
        // At x -20 the clash is past the left end, so the loss prints output within the next
        // second.
        if (!por_tiempo) t("choqueBlast").position = new Vector3(-20f, -1.81f, 0f);
        var salida = ejecutar("wait 1");
        // When losing on time, that first second prints nothing, and another 29.1 s runs the
        // countdown out.
        Assert.Equal(por_tiempo, salida == "");
        if (por_tiempo) salida = ejecutar("wait 29.1");
        foreach (var linea in new[] { "music: audio stops", "lose_music: audio plays", "lose_effect1: particles play", "head_starts: particles play", "gkn_kame_charge5: animator plays gkn_losepose1" })
            Assert.Contains(linea, salida);
        Assert.False(Level1_v1.final_win_flag);
        Assert.Equal(0, PlayerPrefs.GetInt("Level2_v4_unblocked", 0));
    }
}
