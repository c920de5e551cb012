using UnityEngine;

public class Menu : MonoBehaviour {

    public Texture btnFireTexture;
    public Texture btnBinocularsTexture;
    public Texture iconnumberOfBulletsLeft;
    public Texture iconnumberOfSheepsAlive;
    public Texture iconnumberOfWolvesAlive;
    public GUIStyle guistyle;
    public GUIStyle guistyleForDialog;

    public GUISkin menuSkin;


    private string presetname = "Random Presets";

    



	void Start () {
		//The dialog fonts
		guistyleForDialog.fontSize = Mathf.RoundToInt(0.18f*Screen.height);
		//the GUI on the right of the screen
		guistyle.fontSize = Mathf.RoundToInt(0.05f*Screen.height);

		MasterPiece.LoadADMob();
        Screen.showCursor = true;
    }

    void Update () {
    	if (Input.GetKeyDown(KeyCode.Escape)) {
			MasterPiece.HandleBackbutton();
    	}
	}

	void OnGUI()
	{
		//constants defining the size of the f GUI window
		int height = Screen.height;
		int userWidth = Mathf.RoundToInt(Screen.width*0.75f);
		int userHeight = Mathf.RoundToInt(Screen.height);
		//I need an empty space above
		int offsetTop = (height-userHeight)/2;

		//the following are content box used to debug the layout
		Rect middle = new Rect( Mathf.RoundToInt(Screen.width*0.25f) , offsetTop, userWidth, userHeight);
		Rect left = new Rect( 0f , offsetTop, Mathf.RoundToInt(Screen.width*0.55f) -10, userHeight);

		GUILayout.Window(1, left, UserActions, string.Empty);
		
	}



 
    void UserActions(int windowID)
    {

        int height = Mathf.RoundToInt(Screen.height / 5);
        // the width
        int width = Mathf.RoundToInt((Screen.width * 0.55f) - 10 - (10));

		GUILayout.BeginVertical();

		//We put the options of a level in the left rectangle
		if (GUILayout.Button(string.Format("<color=red><size={1}>{0}</size></color>", LanguageMatters.Menu_replay, 30),GUILayout.Width(width),GUILayout.Height(height)))
		{
			MasterPiece.showChoice=false;
			MasterPiece.showMaxLevel=false;
			
			//we need to set the number of nullets at the value of the level we are back, not the max level played
			MasterPiece.numberOfBullets = 15;

            MasterPiece.score = 0;

			MasterPiece.LoadLevel(MasterPiece.LastLevelLoaded);
		}

    
		GUILayout.Space(5);
		if (GUILayout.Button(string.Format("<color=red><size={1}>{0}</size></color>", LanguageMatters.Menu_quit, 30),GUILayout.Width(width),GUILayout.Height(height)))
		{
			MasterPiece.showChoice=false;
			
			StartCoroutine(MasterPiece.WaitSomeSecondsBeforeQuit(1));
		}
		
		GUILayout.EndVertical();

       
    }


 }
