/*
 * Gives tests a player's-eye view of the host: abrir starts a scene with cleared prefs, ejecutar
 * runs typed commands and returns what they printed, and t and texto read an object's transform
 * and text.
 */
using UnityEngine;

// Drives the host as a player would: its scenes, its typed commands, its printed lines.
public static class anfitrion
{
    public static void abrir(string escena)
    {
        // Prefs are wiped on every open, so tests begin with all gated levels locked.
        PlayerPrefs.DeleteAll();
        escenas.registrar();
        FrameLoop.Load(escena);
    }

    public static string ejecutar(params string[] lineas)
    {
        var salida = new StringWriter();
        var consola_original = Console.Out;
        // Console output is captured only for these commands and always restored; carriage returns
        // are stripped so expected strings can use bare \n.
        Console.SetOut(salida);
        try
        {
            foreach (var linea in lineas) consola.ejecutar(linea);
        }
        finally
        {
            Console.SetOut(consola_original);
        }
        return salida.ToString().Replace("\r", "");
    }

    public static Transform t(string nombre) => GameObject.Find(nombre).transform;

    /// <summary>
    /// Reads the first Text on the object or its children.
    /// </summary>
    public static string texto(string nombre) => GameObject.Find(nombre).GetComponentInChildren<UnityEngine.UI.Text>().text;
}
