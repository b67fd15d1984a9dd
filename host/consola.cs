// The host's typed commands: press, key, axis, wait, show.
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

public static class consola
{
    /// <summary>
    /// Splits the line on spaces and dispatches on the first word; a blank line does nothing. A
    /// command whose argument count or number fails its guard falls through to the unknown-command
    /// message. The exceptions are press, which takes whatever follows, and show with arguments,
    /// which goes to mostrar.
    /// </summary>
    public static void ejecutar(string linea)
    {
        // Runs of spaces collapse, so "wait   1.5" splits into the same two parts as "wait 1.5".
        var partes = linea.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (partes.Length == 0) return;
        // Every word after the first is rejoined with single spaces, so names with spaces survive:
        // "show Main Camera" looks up Main Camera.
        string resto = string.Join(" ", partes.Skip(1));
        switch (partes[0])
        {
            case "press":
                // The button is held for exactly one stepped frame, then released, and one more
                // frame is stepped.
                CrossPlatformInputManager.SetButtonDown(resto);
                frames(1);
                CrossPlatformInputManager.SetButtonUp(resto);
                frames(1);
                break;
            // Numbers are parsed with the invariant culture, so the decimal separator is always a
            // dot whatever the host's locale.
            case "key" when partes.Length == 3 && Enum.TryParse(partes[1], out KeyCode tecla) && float.TryParse(partes[2], NumberStyles.Float, CultureInfo.InvariantCulture, out var tiempo):
                Input.SetKey(tecla, true);
                esperar(tiempo);
                Input.SetKey(tecla, false);
                break;
            case "axis" when partes.Length == 3 && float.TryParse(partes[2], NumberStyles.Float, CultureInfo.InvariantCulture, out var valor):
                CrossPlatformInputManager.SetAxis(partes[1], valor);
                break;
            case "wait" when partes.Length == 2 && float.TryParse(partes[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var segundos):
                esperar(segundos);
                break;
            // This guarded case has to stay above the plain show case, which takes every show line
            // that has arguments.
            case "show" when partes.Length == 1:
                foreach (var etiqueta in FrameLoop.Labels) Console.WriteLine($"label: {etiqueta}");
                break;
            case "show":
                mostrar(resto);
                break;
            default:
                Console.WriteLine($"unknown command: {linea.Trim()}");
                break;
        }
    }

    /// <summary>
    /// Sixty frames per second, rounded: 0.5 s gives 30 frames, while 0.005 s gives 0.3, which
    /// rounds to 0 and steps nothing.
    /// </summary>
    static void esperar(float segundos) => frames((int)Math.Round(segundos * 60));

    static void frames(int cuantos)
    {
        // Stops early once FrameLoop.quit is set; a count of zero or less steps nothing.
        for (int i = 0; i < cuantos && !FrameLoop.quit; i++) FrameLoop.Step();
    }

    static void mostrar(string nombre)
    {
        var objeto = GameObject.Find(nombre);
        if (objeto == null)
        {
            Console.WriteLine($"no object named {nombre}");
            return;
        }
        var t = objeto.transform;
        Console.WriteLine($"{nombre}: position {t.position} localPosition {t.localPosition} localScale {t.localScale} rotation {t.eulerAngles}");
        // GetComponentsInChildren includes the object itself. The filter keeps the object's own
        // components plus any Text below it, such as the Text child that con_texto adds.
        foreach (var c in objeto.GetComponentsInChildren<Component>().Where(c => c.gameObject == objeto || c is Text))
        {
            // Newlines in a Text are escaped so each component stays on one printed line.
            // Transform and unlisted component types give null and are skipped.
            string estado = c switch
            {
                SpriteRenderer s => $"renderer {(s.enabled ? "on" : "off")} sprite {s.sprite?.name ?? "none"} sortingOrder {s.sortingOrder}",
                Text x => $"text \"{x.text.Replace("\n", "\\n")}\" fontSize {x.fontSize}",
                Image i => $"colour {i.color}",
                Animator a => $"animator state {a.state ?? "none"}",
                AudioSource a => $"audio {(a.isPlaying ? "playing" : "stopped")}",
                ParticleSystem p => $"particles {(p.isPlaying ? "playing" : "stopped")}",
                Light l => $"light {(l.enabled ? "on" : "off")}",
                _ => null
            };
            if (estado != null) Console.WriteLine($"  {estado}");
        }
    }
}
