// The scenes the scripts load by name: plain lists of named objects carrying the components the
// scripts look for. Art is blank; no game logic is here.
using UnityEngine;
using UnityEngine.UI;

public static class escenas
{
    /// <summary>
    /// Binds each scene name to the builder FrameLoop runs for it, and several names share one
    /// builder. The tutorial and credits scenes are plain menus. The battle levels fall into three
    /// types, and the type number picks the controller, the animator, audio and particle managers,
    /// and the layout that batalla builds.
    /// </summary>
    public static void registrar()
    {
        FrameLoop.RegisterScene("Menu_principal_v1", () => { menu(); objeto("LeanTester").AddComponent<LeanTester>(); });
        FrameLoop.RegisterScene("sayan_enemy_selector_menuv1", selector);
        foreach (var nombre in new[] { "turorial_v1", "turorial_v2", "turorial_v3", "credits_v1" })
            FrameLoop.RegisterScene(nombre, menu);
        foreach (var nombre in new[] { "Level1_v1", "Level1_v1a", "Level2_v1a", "Level2_v1a_3", "Level3_v1a_1" })
            FrameLoop.RegisterScene(nombre, () => batalla(1));
        foreach (var nombre in new[] { "Level1_v2a", "Level2_v2a" })
            FrameLoop.RegisterScene(nombre, () => batalla(2));
        foreach (var nombre in new[] { "Level1_v3", "Level1_v4", "Level2_v4_4", "Level3_v4_2", "Level3_v4_3", "Level3_v4_4" })
            FrameLoop.RegisterScene(nombre, () => batalla(3));
    }

    /// <summary>
    /// Every object is created at the scene root with the given local position, which is the origin
    /// by default.
    /// </summary>
    static GameObject objeto(string nombre, float x = 0f, float y = 0f, float z = 0f)
    {
        var o = new GameObject(nombre);
        o.transform.localPosition = new Vector3(x, y, z);
        return o;
    }

    /// <summary>
    /// The Text sits on a child named Text, not on the object itself; consola's show reaches it
    /// through its child-component filter.
    /// </summary>
    static GameObject con_texto(string nombre, float y = 0f)
    {
        var o = objeto(nombre, 0f, y);
        var hijo = new GameObject("Text");
        hijo.transform.SetParent(o.transform);
        hijo.AddComponent<Text>();
        return o;
    }

    /// <summary>
    /// Only Menu_script1 gets a script. The rest carry only a name, and three of them also get a
    /// Text child, placed at y 500.
    /// </summary>
    static void menu()
    {
        objeto("Menu_script1").AddComponent<Menu_script1>();
        objeto("Canvas_menu");
        objeto("menu2");
        con_texto("video_menu", 500f);
        con_texto("sub_menu1", 500f);
        con_texto("sub_menu2", 500f);
    }

    /// <summary>
    /// The selector is the menu plus control_avance_sagas and one object with an Image for each
    /// listed level entry; Image is the component that show reports as a colour.
    /// </summary>
    static void selector()
    {
        menu();
        objeto("control_avance_sagas").AddComponent<control_avance_sagas>();
        foreach (var nombre in new[] { "level1_v2", "level1_v3", "level1_v4", "level2_v1", "level2_v2", "level2_v3", "level2_v4", "level3_v1", "level3_v2", "level3_v3", "level3_v4" })
            objeto(nombre).AddComponent<Image>();
    }

    /// <summary>
    /// Creates one root object per name, each with a T.
    /// </summary>
    static void con_componentes<T>(string[] nombres) where T : Component, new()
    {
        foreach (var nombre in nombres) objeto(nombre).AddComponent<T>();
    }

    /// <summary>
    /// Builds a battle scene for type 1, 2 or 3, the only values registrar passes. Each
    /// controller's Start looks up several of these objects with GameObject.Find and uses the
    /// result, so renaming one here makes that Start throw a NullReferenceException.
    /// </summary>
    static void batalla(int tipo)
    {
        var camara = objeto("Main Camera", -1.2f, 0.24f, -25f);
        camara.AddComponent<Camera>();
        camara.AddComponent<fps>();

        var seccion1 = objeto("blast_section1", -4f, -1.81f);
        var seccion2 = objeto("blast_section2", 0f, -1.81f);
        var choque = objeto("choqueBlast", 0f, -1.81f);
        // The three clash pieces get the same physics body and blast_move; only blast_section1
        // also gets My_Controls, and only choqueBlast gets CatControlScript.
        foreach (var seccion in new[] { seccion1, seccion2, choque })
        {
            seccion.AddComponent<Rigidbody2D>();
            seccion.AddComponent<blast_move>();
        }
        seccion1.AddComponent<My_Controls>();
        choque.AddComponent<CatControlScript>();

        var jugador = objeto("gkn_kame_charge5");
        jugador.AddComponent<Animator>();
        jugador.AddComponent<SpriteRenderer>();
        if (tipo == 1) jugador.AddComponent<animator1_manager>();
        if (tipo == 2) jugador.AddComponent<animator1_manager1_v2>();
        if (tipo == 3) jugador.AddComponent<animator1_manager1_v3>();
        // Type 3 adds a player1 sprite; player2 is present in every type.
        con_componentes<SpriteRenderer>(tipo == 3 ? new[] { "player2", "player1" } : new[] { "player2" });
        foreach (var nombre in new[] { "anime_rush_player1", "anime_rush_player2", "kamehame1", "ElectricBeam" })
            objeto(nombre);
        var luz = objeto("point_light1");
        luz.AddComponent<Light>();
        luz.AddComponent<WFX_LightFlicker>();

        var sonidos = new List<string> { "counter_attack1", "explotion1", "Kamehameha charge", "kamehame fire", "enemy_charge_audio", "stream_hit_audio1", "stream_miss_audio1", "music", "tap_hit_audio1", "win_music", "lose_music" };
        var particulas = new List<string> { "kame_charge_ball", "enemy_charge_ball", "ExplosionRoundBlue", "miss_effect", "+15_particle", "-15_particle", "tap_effect_right", "tap_effect_left", "lose_effect1", "lose_effect2", "head_starts", "ki1_effect" };
        // Type 3 appends two entries to each list, so 11 sounds become 13 and 12 particle objects
        // become 14.
        if (tipo == 3)
        {
            sonidos.AddRange(new[] { "ki_Burts_audio", "ki_electric_audio" });
            particulas.AddRange(new[] { "electric_effect", "ki1_normal_effect" });
        }
        foreach (var nombre in sonidos)
        {
            var o = objeto(nombre);
            var fuente = o.AddComponent<AudioSource>();
            if (tipo == 1) o.AddComponent<audio_manager>();
            if (tipo == 2) o.AddComponent<audio_manager1_v2>();
            if (tipo == 3) o.AddComponent<audio_manager1_v3>();
            // music is the only source this builder starts.
            if (nombre == "music") fuente.Play();
        }
        foreach (var nombre in particulas)
        {
            var o = objeto(nombre);
            o.AddComponent<ParticleSystem>();
            if (tipo == 1) o.AddComponent<particle_manage>();
            if (tipo == 2) o.AddComponent<particle_manage1_v2>();
            if (tipo == 3) o.AddComponent<particle_manage1_v3>();
        }
        foreach (var nombre in new[] { "face1", "cellface1", "cellface2" })
        {
            var o = objeto(nombre);
            o.AddComponent<SpriteRenderer>();
            o.AddComponent<FaceManager>();
        }
        // Battle scenes also get the full menu set, Menu_script1 included.
        menu();
        // Type 2 gets no tiempo text: Level1_v2 never looks it up, while Level1_v1 and Level1_v3
        // do in their Start.
        con_componentes<Text>(tipo == 2 ? new[] { "texto_player1", "texto_enemy" } : new[] { "texto_player1", "texto_enemy", "tiempo" });
        // The tutorial starts at y 500. Level1_v1 brings it to the origin when show_tutorial is
        // set and sends it back to 500 once the fight starts.
        if (tipo == 1)
            objeto("tutorial", 0f, 500f);

        // Types 1 and 3 get the symbol stream: a ramdonbotton holding eight blank sprites named
        // box1 to box8, and eight children b1 to b8 spaced 1.62 apart along x. So b1 sits at 0 and
        // b8 at 1.62 × 7 = 11.34.
        if (tipo != 2)
        {
            var stream = objeto("stream");
            stream.AddComponent<Rigidbody2D>();
            var botones = stream.AddComponent<ramdonbotton>();
            botones.box1 = new Sprite { name = "box1" };
            botones.box2 = new Sprite { name = "box2" };
            botones.box3 = new Sprite { name = "box3" };
            botones.box4 = new Sprite { name = "box4" };
            botones.box5 = new Sprite { name = "box5" };
            botones.box6 = new Sprite { name = "box6" };
            botones.box7 = new Sprite { name = "box7" };
            botones.box8 = new Sprite { name = "box8" };
            for (int i = 1; i <= 8; i++)
            {
                var simbolo = new GameObject("b" + i);
                simbolo.transform.SetParent(stream.transform);
                simbolo.transform.localPosition = new Vector3(1.62f * (i - 1), 0f);
                simbolo.AddComponent<Rigidbody2D>();
                simbolo.AddComponent<SpriteRenderer>();
                simbolo.AddComponent<hide_stream>();
            }
            objeto("control_listen").AddComponent<control_listen>();
        }
        // Type 2 gets the planet effect, which Level1_v2 plays only when habilitar_efecto_planeta
        // is set. It also gets two jump buttons at x 600 and 200, y 240, each with its own
        // CatControlScript.
        if (tipo == 2)
        {
            objeto("efecto_planeta").AddComponent<ParticleSystem>();
            foreach (var (nombre, x) in new[] { ("JumpButton (1)", 600f), ("JumpButton (2)", 200f) })
            {
                var boton = objeto(nombre, x, 240f);
                boton.AddComponent<Rigidbody2D>();
                boton.AddComponent<CatControlScript>();
            }
        }
        // Type 3's extras include barra_SSJ, whose x scale Level1_v3 uses as the fill of its bar.
        if (tipo == 3)
            foreach (var nombre in new[] { "anime_rush_SSJ", "push_boton1", "push_boton2", "molde_barra", "barra_SSJ" })
                objeto(nombre);
        // The controller object is named Level1_v1, Level1_v2 or Level1_v3 after the type, and it
        // carries both the matching constants component and the matching controller.
        var control = objeto("Level1_v" + tipo);
        if (tipo == 1) control.AddComponent<level1_constants>();
        if (tipo == 2) control.AddComponent<level2_constants>();
        if (tipo == 3) control.AddComponent<level3_constants>();
        if (tipo == 1) control.AddComponent<Level1_v1>();
        if (tipo == 2) control.AddComponent<Level1_v2>();
        if (tipo == 3) control.AddComponent<Level1_v3>();
    }
}
