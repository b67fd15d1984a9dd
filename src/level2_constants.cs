using UnityEngine;

/// <summary>
/// Shared settings of the tap levels, set by Menu_script1; the instance methods have no body.
/// </summary>
public class level2_constants : MonoBehaviour
{
    public static float cpu_level;
    public static float hit_level;
    public static float miss_level;
    public static bool habilitar_efecto_planeta;
    public static int reload_level;
    // Use this for initialization
    void Start()
    {


    }

    // Update is called once per frame
    void Update()
    {

    }
}
