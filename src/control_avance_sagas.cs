/*
 * Tracks which level stages are unlocked and shows that on a selection screen. When a stage is
 * won, registro_nivel_ganado maps the active scene's name to a PlayerPrefs key and sets it to 1,
 * so the unlock lasts between sessions. On Start, the component finds the stage buttons by name,
 * clears the static one-shot flag and tints each button gray or white from those keys. The flag is
 * static, so it is shared by every instance and across scene loads. After one win is recorded,
 * further calls do nothing until some instance's Start clears it again.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class control_avance_sagas : MonoBehaviour
{
    /// <summary>
    /// Stage buttons looked up by name in Start. Each must be an active object carrying an Image,
    /// or GameObject.Find gives null and gray_enemy_blocked fails on it. No level1_v1 is held, so
    /// the first stage is never tinted here.
    /// </summary>
    GameObject level1_v2;
    GameObject level1_v3;
    GameObject level1_v4;

    GameObject level2_v2;
    GameObject level2_v1;
    GameObject level2_v3;
    GameObject level2_v4;

    GameObject level3_v1;
    GameObject level3_v2;
    GameObject level3_v3;
    GameObject level3_v4;
    
    /// <summary>
    /// Guards registro_nivel_ganado so that only the first call after Start writes an unlock.
    /// Repeated calls in the same run write nothing more.
    /// </summary>
    public static bool executed_once; 
    static Dictionary<string, int> ei;

    // Start is called before the first frame update
    void Start()
    {
        level1_v2 = GameObject.Find("level1_v2");
        level1_v3 = GameObject.Find("level1_v3");
        level1_v4 = GameObject.Find("level1_v4");

        level2_v2 = GameObject.Find("level2_v1");
        level2_v1 = GameObject.Find("level2_v2");
        level2_v3 = GameObject.Find("level2_v3");
        level2_v4 = GameObject.Find("level2_v4");

        level3_v1 = GameObject.Find("level3_v1");
        level3_v2 = GameObject.Find("level3_v2");
        level3_v3 = GameObject.Find("level3_v3");
        level3_v4 = GameObject.Find("level3_v4");
    
        // Must run before any win is recorded in this run. It re-arms the one-shot guard, which
        // otherwise stays true from the previous win because static fields outlive scene loads.
        executed_once = false;
        // The colors depend on the Find results above, so this call has to come after them.
        gray_enemy_blocked();
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Being static, it can be called from any scene without a reference to this component.
    /// </summary>
    public static void registro_nivel_ganado(){
        
        if(executed_once==false){
            executed_once = true;
        
            // Each case unlocks the stage after the one just won. Winning scene "Level1_v1a" sets
            // "Level1_v2_unblocked" to 1, and the next Start shows that button white. A scene name
            // with no case still uses up the one-shot guard but writes nothing.
            string escena = SceneManager.GetActiveScene().name;
            switch (escena)
            {
                case "Level1_v1a":          // al ganar en 1-1, desbloqueas 1-2                                          
                    Debug.Log("scena 1");
                    PlayerPrefs.SetInt("Level1_v2_unblocked",1);
                    break;
                case "Level1_v2a":        
                    Debug.Log("scena 2");
                    PlayerPrefs.SetInt("Level1_v3_unblocked",1);
                    break;       
                case "Level1_v3":
                    Debug.Log("scena 3");        
                    PlayerPrefs.SetInt("Level1_v4_unblocked",1);
                    break; 
                case "Level1_v4":
                    Debug.Log("scena 4");         
                    PlayerPrefs.SetInt("Level2_v1_unblocked",1);
                    break; 
                case "Level2_v1a":
                    Debug.Log("scena 5");                
                    PlayerPrefs.SetInt("Level2_v2_unblocked",1);
                    break; 
                case "Level2_v2a":
                    Debug.Log("scena 6");        
                    PlayerPrefs.SetInt("Level2_v3_unblocked",1);
                    break; 
                case "Level2_v1a_3":
                    Debug.Log("scena 7");        
                    PlayerPrefs.SetInt("Level2_v4_unblocked",1);
                    break; 
                case "Level2_v4_4":
                    Debug.Log("scena 8");        
                    PlayerPrefs.SetInt("Level3_v1_unblocked",1);
                    break;
                case "Level3_v1a_1":
                    Debug.Log("scena 9");        
                    PlayerPrefs.SetInt("Level3_v2_unblocked",1);
                    break; 
                case "Level3_v4_2":
                    Debug.Log("scena 10");        
                    PlayerPrefs.SetInt("Level3_v3_unblocked",1);
                    break; 
                case "Level3_v4_3":
                    Debug.Log("scena 11");        
                    PlayerPrefs.SetInt("Level3_v4_unblocked",1);
                    break;
                // The last stage has no next stage to unlock, so it only logs.
                case "Level3_v4_4":
                    Debug.Log("Has completado todos los niveles!!");
                    break;
            }
        }
    }

    // Gray-Out las Sagas que estan bloquedas basadas en los niveles que se han desbloqueado
    void gray_enemy_blocked()
    {
        // A missing key reads as the default 0, so a fresh install shows every tracked stage as
        // locked. Any nonzero value counts as unlocked.
        if (PlayerPrefs.GetInt("Level1_v2_unblocked",0) == 0)    
        {
            // Equal RGB parts give a neutral gray, and the three-argument Color keeps alpha at 1.
            // An Image multiplies its sprite by this color, so the button is darkened, not hidden.
            level1_v2.GetComponent<Image>().color = new Color(0.45490196f, 0.45490196f, 0.45490196f);
        }
        else
        {
            // White leaves the sprite at its own colors, which undoes an earlier gray tint.
            level1_v2.GetComponent<Image>().color = new Color(1,1,1);
        }

        if (PlayerPrefs.GetInt("Level1_v3_unblocked",0) == 0)   
        {
            level1_v3.GetComponent<Image>().color = new Color(0.45490196f, 0.45490196f, 0.45490196f);
        }
        else
        {
            level1_v3.GetComponent<Image>().color = new Color(1,1,1);
        }

        if (PlayerPrefs.GetInt("Level1_v4_unblocked",0) == 0)         
        {
            level1_v4.GetComponent<Image>().color = new Color(0.45490196f, 0.45490196f, 0.45490196f);
        }
        else
        {
            level1_v4.GetComponent<Image>().color = new Color(1,1,1);
        }

        if (PlayerPrefs.GetInt("Level2_v1_unblocked",0) == 0)           
        {           
            level2_v1.GetComponent<Image>().color = new Color(0.45490196f, 0.45490196f, 0.45490196f);
        }
        else
        {
            level2_v1.GetComponent<Image>().color = new Color(1,1,1);
        }

        if (PlayerPrefs.GetInt("Level2_v2_unblocked",0) == 0)   
        {            
            level2_v2.GetComponent<Image>().color = new Color(0.45490196f, 0.45490196f, 0.45490196f);
        }
        else
        {
            level2_v2.GetComponent<Image>().color = new Color(1,1,1);
        }    

        if (PlayerPrefs.GetInt("Level2_v3_unblocked",0) == 0)  
        {             
            level2_v3.GetComponent<Image>().color = new Color(0.45490196f, 0.45490196f, 0.45490196f);
        }
        else
        {
            level2_v3.GetComponent<Image>().color = new Color(1,1,1);
        }
        if (PlayerPrefs.GetInt("Level2_v4_unblocked",0) == 0)  
        {
            level2_v4.GetComponent<Image>().color = new Color(0.45490196f, 0.45490196f, 0.45490196f);
        }
        else
        {
            level2_v4.GetComponent<Image>().color = new Color(1,1,1);
        }

        if (PlayerPrefs.GetInt("Level3_v1_unblocked",0) == 0)        
        {         
            level3_v1.GetComponent<Image>().color = new Color(0.45490196f, 0.45490196f, 0.45490196f);
        }
        else
        {
            level3_v1.GetComponent<Image>().color = new Color(1,1,1);
        }

        if (PlayerPrefs.GetInt("Level3_v2_unblocked",0) == 0)         
        {
            level3_v2.GetComponent<Image>().color = new Color(0.45490196f, 0.45490196f, 0.45490196f);
        }
        else
        {
            level3_v2.GetComponent<Image>().color = new Color(1,1,1);
        }

        if (PlayerPrefs.GetInt("Level3_v3_unblocked",0) == 0)         
        {
            level3_v3.GetComponent<Image>().color = new Color(0.45490196f, 0.45490196f, 0.45490196f);
        }
        else
        {
            level3_v3.GetComponent<Image>().color = new Color(1,1,1);
        }
        // Each check sets a color in both branches, so the result never depends on the button's
        // previous tint.
        if (PlayerPrefs.GetInt("Level3_v4_unblocked",0) == 0)
        {
            level3_v4.GetComponent<Image>().color = new Color(0.45490196f, 0.45490196f, 0.45490196f);
        }
        else
        {
            level3_v4.GetComponent<Image>().color = new Color(1,1,1);
        }
    }
}
