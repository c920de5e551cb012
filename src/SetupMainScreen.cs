/*
 * Prepares the main menu. It resets the shared game state, then walks every Transform under the
 * object named "Canvas", including inactive ones, and fills the named Text components with
 * localized strings. Along the way it locks or unlocks the level buttons, and then it loads the
 * ads. Pressing Escape is passed to MasterPiece.HandleBackbutton.
 */
using UnityEngine;
using UnityEngine.UI;

using System;

public class SetupMainScreen : MonoBehaviour
{

    void Start()
    {
        MasterPiece.InitLevelOrScene();
        GameObject go = GameObject.Find("Canvas");
        TreatChildren(go.transform);

        MasterPiece.LoadADMob();

    }


    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            MasterPiece.HandleBackbutton();
        }
    }
    void TreatChildren(Transform t)
    {
        Transform[] tt = t.GetComponentsInChildren<Transform>(true);
        foreach (Transform obj in tt)
        {
            // Names are matched in upper case, so "Level2" and "LEVEL2" both reach SetupLevel, and
            // names that match no case are only logged.
            switch (obj.name.ToUpper())
            {

                case "LEVEL2":
                case "LEVEL3":
                case "LEVEL4":
                case "LEVEL5":
                    SetupLevel(obj);
                    break;


                case "DIRECTIONS":
                    obj.GetComponent<Text>().text = LanguageMatters.Menu_help;
                    break;
                case "BTNLABELNEWGAME":
                    obj.GetComponent<Text>().text = LanguageMatters.Menu_start;
                    break;
                case "BTNLABELQUIT":
                    obj.GetComponent<Text>().text = LanguageMatters.Menu_quit;
                    break;
                case "BTNLABELTRAINING":
                    obj.GetComponent<Text>().text = LanguageMatters.Training;
                    break;
                case "BTNLABELSHAREWITHFRIENDS":
                    obj.GetComponent<Text>().text = LanguageMatters.Share;
                    break;
                case "BTNLABELBACK":
                case "TITLEMENUGAME":
                    obj.GetComponent<Text>().text = LanguageMatters.Menu;
                    break;
                case "TITLELABEL":
                    obj.GetComponent<Text>().text = LanguageMatters.Level;
                    break;
                default:
                    Console.WriteLine("Default case");
                    break;

            }
        }
    }
    /// <summary>
    /// Expects the button to have a child "Background&lt;name&gt;", whose own children are
    /// "PadLock&lt;name&gt;" and "Label&lt;name&gt;".
    /// </summary>
    private void SetupLevel(Transform tt)
    {
        // Turns the stored level index into a button number, so a stored 3 gives 3 - 2 + 1 = 2.
        int HighestLevelPlayed = UserData.HighestLevelPlayed - MasterPiece.FirstLevel + 1;//because the first level	available is 2
        GameObject bg = tt.FindChild("Background" + tt.name).gameObject;
        GameObject PadLock = bg.transform.FindChild("PadLock" + tt.name).gameObject;
        GameObject Label = bg.transform.FindChild("Label" + tt.name).gameObject;
        int levelAnalyzed = Convert.ToInt32(tt.name.Replace("Level", string.Empty));

       // With that value of 2, button Level2 can be pressed and shows its label, while Level3
       // shows its padlock instead.
       tt.GetComponent<Button>().interactable = (HighestLevelPlayed >= levelAnalyzed);
        Label.SetActive((HighestLevelPlayed >= levelAnalyzed));
        PadLock.SetActive(!(HighestLevelPlayed >= levelAnalyzed));

    }
}
