/*
 * Draws the start menu with immediate-mode GUI in two windows. The left window holds the start and
 * quit buttons, and the right window shows the help text. Font sizes scale with screen height.
 * Start sets them and calls MasterPiece.LoadADMob before any drawing. The Escape key, which is the
 * Android back key, is passed to MasterPiece.HandleBackbutton.
 */
using UnityEngine;

public class Intro : MonoBehaviour
{
	
	public Texture btnFireTexture;

	public Texture btnBinocularsTexture;

	public Texture iconnumberOfBulletsLeft;

	public Texture iconnumberOfSheepsAlive;

	public Texture iconnumberOfWolvesAlive;

	public GUIStyle guistyle;

	public GUIStyle guistyleForDialog;

	public GUISkin menuSkin;

	private float bigFontSize;

	private string presetname = "Random Presets";
	
	private void Start()
	{
		// At 1080 pixels tall the dialog font is 194 and the normal font is 43.
		guistyleForDialog.fontSize = Mathf.RoundToInt(0.18f * Screen.height);
		guistyle.fontSize = Mathf.RoundToInt(0.04f * Screen.height);
		bigFontSize = Mathf.RoundToInt(0.04f * Screen.height);
		MasterPiece.LoadADMob();
	}

	private void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			MasterPiece.HandleBackbutton();
		}
	}

	private void OnGUI()
	{
		int height = Screen.height;
		int userWidth = Mathf.RoundToInt(Screen.width * 0.75f);
		// The window uses the full screen height, so top below works out to 0.
		int userHeight = Mathf.RoundToInt(Screen.height);
		int top = (height - userHeight) / 2;
		// At 1920 wide the help window starts at x 480 and is 1440 wide. The action window covers
		// 0 to 470, which leaves a 10-pixel gap.
		Rect infoRect = new Rect(Mathf.RoundToInt(Screen.width * 0.25f), top, userWidth, userHeight);
		Rect actionsRect = new Rect(0f, top, Mathf.RoundToInt(Screen.width * 0.25f) - 10, userHeight);
		// Each window needs its own id so that IMGUI tracks it separately.
		GUILayout.Window(1, actionsRect, UserActions, string.Empty);
		GUILayout.Window(0, infoRect, UserInfo, string.Empty);
	}

	private void UserInfo(int windowID)
	{
		GUILayout.BeginVertical();
		GUILayout.BeginHorizontal();
		GUILayout.Label(string.Format("<color=cyan><size={0}>{1}</size></color>", bigFontSize, LanguageMatters.Menu_help), GUILayout.Height(Screen.height));
		GUILayout.EndHorizontal();
		GUILayout.EndVertical();
	}

	private void UserActions(int windowID)
	{
		// Integer division happens before rounding, so a height of 1080 gives buttons 154 pixels
		// tall.
		int height = Mathf.RoundToInt(Screen.height / 7);
		// The button is 20 pixels narrower than a quarter of the screen, so at 1920 it is 460 wide
		// inside the 470-wide window.
		int width = Mathf.RoundToInt(Screen.width * 0.25f - 10f - 10f);
		GUILayout.BeginVertical();
		if (GUILayout.Button(string.Format("<color=red><size={0}>{1}</size></color>", bigFontSize, LanguageMatters.Menu_start), GUILayout.Width(width), GUILayout.Height(height)))
		{
			MasterPiece.LoadLevel(MasterPiece.FirstLevel);
		}
		if (GUILayout.Button(string.Format("<color=red><size={0}>{1}</size></color>", bigFontSize, LanguageMatters.Menu_quit), GUILayout.Width(width), GUILayout.Height(height)))
		{
			// Quitting runs as a coroutine on this component and waits 1 second first.
			StartCoroutine(MasterPiece.WaitSomeSecondsBeforeQuit(1f));
		}
		GUILayout.EndVertical();
	}
}
