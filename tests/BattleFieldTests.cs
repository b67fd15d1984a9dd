/*
 * Drives the battle scene through the host's commands and checks what the player sees as the clash
 * object choqueBlast is moved between zones or pushed by input. Each step sets a position or an
 * input, then waits a few frames so the scripts react, and then reads the camera transform, the
 * face sprites' renderer flags, the printed output or the active scene. The restart check relies
 * on the earlier axis step having left the scene loaded.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;
using static anfitrion;

// The camera zones, shake and faces, and the move and restart controls.
public class BattleFieldTests
{
    /// <summary>
    /// Find returns the first object of that name in the scene, so a missing name throws here
    /// rather than reading false.
    /// </summary>
    static bool cara(string nombre) => GameObject.Find(nombre).GetComponent<SpriteRenderer>().enabled;

    [Fact]
    public void Camera_takes_the_zone_position_shakes_past_the_bounds_and_faces_follow()
    {
        abrir("Level1_v1a");
        var choque = t("choqueBlast");
        var camara = t("Main Camera");

        choque.position = new Vector3(-12f, -1.81f, 0f);
        ejecutar("wait 0.05");
        // At x -12 the camera sits exactly on the zone's fixed spot, with no shake.
        Assert.Equal(new Vector3(-14f, -0.72f, -12f), camara.position);
        Assert.Equal((false, true, false), (cara("face1"), cara("cellface1"), cara("cellface2")));

        choque.position = new Vector3(14f, -1.81f, 0f);
        ejecutar("wait 0.05");
        var desvio = camara.position - new Vector3(10.4f, -0.72f, -12f);
        // At x 14 the camera stays within 0.2 units of its spot, but the squared offset must be at
        // least 1e-12, which shows a shake displaced it.
        Assert.InRange(desvio.x * desvio.x + desvio.y * desvio.y + desvio.z * desvio.z, 1e-12f, 0.04f);
        Assert.Equal((true, false, true), (cara("face1"), cara("cellface1"), cara("cellface2")));

        choque.position = new Vector3(-18f, -1.81f, 0f);
        ejecutar("wait 0.05");
        // At x -18 the clash is past the bound, so the camera must no longer rest on the -12
        // zone's spot.
        Assert.NotEqual(new Vector3(-14f, -0.72f, -12f), camara.position);

        choque.position = new Vector3(0f, -1.81f, 0f);
        ejecutar("wait 0.05");
        Assert.Equal(new Vector3(-1.2f, 0.24f, -25f), camara.position);
        Assert.Equal((false, false, false), (cara("face1"), cara("cellface1"), cara("cellface2")));
    }

    [Theory]
    [InlineData("level1_v1", "Level1_v2_unblocked")]
    [InlineData("level1_v2", "Level1_v2_unblocked")]
    [InlineData("level1_v3", "Level1_v3_unblocked")]
    public void A_keyboard_push_that_ends_the_players_opening_early_does_not_restart_the_enemy_charge(string boton, string llave)
    {
        abrir("sayan_enemy_selector_menuv1");
        PlayerPrefs.SetInt(llave, 1);
        // The right-arrow key is held through the four-second opening, so the enemy charge must
        // still start only once.
        var salida = ejecutar("wait 0.1", "press " + boton, "key RightArrow 1", "wait 4");
        Assert.Single(System.Text.RegularExpressions.Regex.Matches(salida, "enemy_charge_ball: particles play"));
    }

    [Fact]
    public void Horizontal_axis_moves_the_body_and_Jump_reloads_Level1_v1()
    {
        abrir("Level1_v1a");
        ejecutar("axis Horizontal 1", "wait 1", "axis Horizontal 0");
        // The axis is read in Update and applied in the next FixedUpdate: 59 frames of 5 units a second.
        Assert.Equal(5f * 59 / 60, t("choqueBlast").position.x, 3);

        ejecutar("press Jump");
        Assert.Equal("Level1_v1", FrameLoop.ActiveScene);
    }
}
