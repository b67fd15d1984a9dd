/*
 * Runs single scripts by themselves on one GameObject each, in an empty scene, stepping the frame
 * loop and reading the results. FrameLoop, Input, PlayerPrefs and Console are shared static state
 * across the test classes, so parallel runs are turned off for the assembly. Each test sets its
 * input or flags, steps a counted number of frames and checks the result, restoring any static
 * state it changed.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Scripts that each run on a GameObject of their own, through the frame loop.
public class StandaloneScriptTests
{
    /// <summary>
    /// Registers and loads an empty scene so the new object is the only one the loop updates.
    /// </summary>
    static GameObject objeto_solo(string name)
    {
        FrameLoop.RegisterScene("prueba", () => { });
        FrameLoop.Load("prueba");
        return new GameObject(name);
    }

    static void frames(int n)
    {
        for (int i = 0; i < n; i++) FrameLoop.Step();
    }

    [Fact]
    public void My_Controls_arrows_scale_and_move_its_object()
    {
        var objeto = objeto_solo("blast_section1");
        objeto.AddComponent<Rigidbody2D>();
        objeto.AddComponent<My_Controls>();

        // Each held frame adds 0.1 to scale x and 0.15 to x: three frames give 1.3 and 0.45, and
        // five left-arrow frames bring them to 0.8 and -0.3.
        Input.SetKey(KeyCode.RightArrow, true);
        frames(3);
        Input.SetKey(KeyCode.RightArrow, false);
        Assert.Equal(1.3f, objeto.transform.localScale.x, 4);
        Assert.Equal(0.45f, objeto.transform.position.x, 4);

        Input.SetKey(KeyCode.LeftArrow, true);
        frames(5);
        Input.SetKey(KeyCode.LeftArrow, false);
        Assert.Equal(0.8f, objeto.transform.localScale.x, 4);
        Assert.Equal(-0.3f, objeto.transform.position.x, 4);
    }

    [Fact]
    public void WFX_LightFlicker_toggles_the_light_every_time_seconds()
    {
        var objeto = objeto_solo("point_light1");
        var luz = objeto.AddComponent<Light>();
        objeto.AddComponent<WFX_LightFlicker>().time = 0.5f;

        // The first frame turns the light off; it is still off after 26 frames and back on after
        // 36.
        frames(1);
        Assert.False(luz.enabled);
        frames(25);
        Assert.False(luz.enabled);
        frames(10);
        Assert.True(luz.enabled);
    }

    [Fact]
    public void fps_label_shows_the_smoothed_frame_time()
    {
        objeto_solo("Main Camera").AddComponent<fps>();

        // The label shows the smoothed frame time, so the second frame's figure differs from the
        // first.
        frames(1);
        Assert.Equal(new[] { "1.7 ms (600 fps)" }, FrameLoop.Labels);
        frames(1);
        Assert.Equal(new[] { "3.2 ms (316 fps)" }, FrameLoop.Labels);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void LeanTester_reports_unfinished_tests_after_the_timeout(bool terminados)
    {
        objeto_solo("LeanTester").AddComponent<LeanTester>().timeout = 1f;
        LeanTest.testsFinished = terminados;
        var salida = new StringWriter();
        var consola = Console.Out;
        Console.SetOut(salida);
        try
        {
            // Nothing prints during the first 55 frames; the next 10 pass the 1 s timeout, which
            // reports only when the tests are unfinished.
            frames(55);
            Assert.Equal("", salida.ToString());
            frames(10);
        }
        finally
        {
            Console.SetOut(consola);
            // testsFinished is static and reset so later runs start unfinished.
            LeanTest.testsFinished = false;
        }
        Assert.Equal(terminados ? "" : "<b>Tests timed out!</b>\nTests not finished\n", salida.ToString().Replace("\r", ""));
    }
}
