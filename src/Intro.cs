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
		guistyleForDialog.fontSize = Mathf.RoundToInt(0.18f * (float)Screen.height);
		guistyle.fontSize = Mathf.RoundToInt(0.04f * (float)Screen.height);
		bigFontSize = Mathf.RoundToInt(0.04f * (float)Screen.height);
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
		int num = Screen.width;
		int num2 = Screen.height;
		int num3 = Mathf.RoundToInt((float)Screen.width * 0.75f);
		// The window uses the full screen height, so top below works out to 0.
		int num4 = Mathf.RoundToInt(Screen.height);
		int left = (num - num3) / 2;
		int top = (num2 - num4) / 2;
		int num5 = num3 + 10;
		// At 1920 wide the help window starts at x 480 and is 1440 wide. The action window covers
		// 0 to 470, which leaves a 10-pixel gap.
		Rect screenRect = new Rect(Mathf.RoundToInt((float)Screen.width * 0.25f), top, num3, num4);
		Rect screenRect2 = new Rect(0f, top, Mathf.RoundToInt((float)Screen.width * 0.25f) - 10, num4);
		// Each window needs its own id so that IMGUI tracks it separately.
		GUILayout.Window(1, screenRect2, UserActions, string.Empty);
		GUILayout.Window(0, screenRect, UserInfo, string.Empty);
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
		int width = Mathf.RoundToInt((float)Screen.width * 0.25f - 10f - 10f);
		GUILayout.BeginVertical();
		if (GUILayout.Button(string.Format("<color=red><size={0}>{1}</size></color>", bigFontSize, LanguageMatters.Menu_start), GUILayout.Width(width), GUILayout.Height(height)))
		{
			MasterPiece.LoadLevel(2);
		}
		if (GUILayout.Button(string.Format("<color=red><size={0}>{1}</size></color>", bigFontSize, LanguageMatters.Menu_quit), GUILayout.Width(width), GUILayout.Height(height)))
		{
			// Quitting runs as a coroutine on this component and waits 1 second first.
			StartCoroutine(MasterPiece.WaitSomeSecondsBeforeQuit(1f));
		}
		GUILayout.EndVertical();
	}
}
