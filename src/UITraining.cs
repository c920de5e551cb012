/*
 * Draws the training screen with Unity's immediate-mode GUI: fire and binocular buttons, a bullet
 * counter, up to two scope counters, and win, loss and maximum-level messages driven by static
 * flags in MasterPiece. The loss and maximum-level messages blink: a MasterPiece coroutine is
 * started once and is given the actions delegate, which calls ActionForBlinking to flip
 * showlostlocally. All three message coroutines share one callCoroutineAlready flag, so only the
 * first message shown by this component starts a coroutine.
 */
using UnityEngine;

public class UITraining : MonoBehaviour {
	
	public Texture btnFireTexture;
	public Texture btnBinocularsTexture;

	public Texture iconnumberOfBulletsLeft;
	public Texture iconnumberOfAims1;
	public Texture iconnumberOfAims2;

	public int numberOfAims1;
	public int numberOfAims2;

	public GUIStyle guistyle;
	public GUIStyle guistyleForDialog;
	
	private string presetname="Random Presets";
	
	private bool showlostlocally;
	private bool callCoroutineAlready;

	public MasterPiece.ActionToPerform actions;
	
	/// <summary>
	/// Each call flips the loss message's visibility. On the sixth call it forces the message
	/// visible, resets the counter and starts the two-second wait before the interstitial.
	/// </summary>
	private void ActionForBlinking()
	{
		showlostlocally=!showlostlocally;
		localblinking++;
		if (localblinking==6)
		{
			showlostlocally=true;
			localblinking=0;
			StartCoroutine(MasterPiece.WaitSomeSecondsBeforeInterstitialTraining(2));
		}
	}

	private int localblinking;
	
	/// <summary>
	/// Font sizes scale with screen height, e.g. on a 720-pixel screen the dialog font is 72 and
	/// the counter font is 36. The delegate is built here so it exists before OnGUI passes it to a
	/// coroutine.
	/// </summary>
	void Start () {
		guistyleForDialog.fontSize=Mathf.RoundToInt(0.1f*Screen.height);		
		guistyle.fontSize=Mathf.RoundToInt(0.05f*Screen.height);
		showlostlocally=true;
		
		callCoroutineAlready=false;
		localblinking=0;
		
		actions=new MasterPiece.ActionToPerform(ActionForBlinking);
	}
	
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			MasterPiece.HandleBackbutton();
		}
		
	}
	
	void OnGUI () {
	
		int localFont;
		
		localFont=Mathf.RoundToInt(0.05f*Screen.height);
		guistyle.fontSize=localFont;
		guistyle.fontSize=localFont*2;
		guistyle.fontSize=localFont;

		GUI.DrawTexture(MasterPiece.ShootRect, btnFireTexture);
		GUI.DrawTexture(MasterPiece.BinocularRect, btnBinocularsTexture);
		
		GUI.DrawTexture(new Rect (0, 0, 45, 45), iconnumberOfBulletsLeft);
		GUI.Label(new Rect(55,0,45,45), MasterPiece.numberOfBullets.ToString(),guistyle);

		// A Unity object converts to false when it is unassigned, so leaving this texture empty
		// hides this counter row.
		if (iconnumberOfAims1)
		{
			GUI.DrawTexture(new Rect (0, 50, 45, 45), iconnumberOfAims1);
			GUI.Label(new Rect(55,50,45,45), numberOfAims1.ToString(),guistyle);
		}

		if (iconnumberOfAims2)
		{
			GUI.DrawTexture(new Rect (0, 100, 45, 45), iconnumberOfAims2);
			GUI.Label(new Rect(55,100,45,45), numberOfAims2.ToString(),guistyle);
		}

		if (MasterPiece.showWin)
		{
			
			int oldFontSize=guistyleForDialog.fontSize;
			GUI.Label(new Rect(0, Screen.height/2, 0.8f*Screen.width, Screen.height/2), LanguageMatters.Level_transition_text,guistyleForDialog);
			
			// OnGUI runs several times per frame, so without this flag a new coroutine would start
			// on every GUI event.
			if(!callCoroutineAlready)
			{
				StartCoroutine(MasterPiece.WaitSomeSecondsBeforeInterstitialTraining(2));
				callCoroutineAlready=true;
			}
			
		}

		if (MasterPiece.showChoice&&showlostlocally)
		{

			GUI.Label(new Rect(0, Screen.height/2, Screen.width, Screen.height/2), LanguageMatters.Youlost,guistyleForDialog);
			
			if (!callCoroutineAlready)
			{
				StartCoroutine(MasterPiece.WaitSomeSecondsForBlinking(2,actions));
				
				callCoroutineAlready=true;
			}
			
		}	

		if (MasterPiece.showMaxLevel&&showlostlocally)
		{
			GUI.Label(new Rect(0, Screen.height/2, Screen.width, 100), LanguageMatters.Youreachthemaxlevel,guistyleForDialog);
				if (!callCoroutineAlready)
				{
					StartCoroutine(MasterPiece.WaitSomeSecondsForBlinking(3,actions));
					
					callCoroutineAlready=true;
				}
			
		}	
		
		// F steps the action camera to its next preset index, read in the repaint alone, as OnGUI
		// runs for several events a frame.
		if (Input.GetKeyDown(KeyCode.F) && Event.current.type == EventType.Repaint)
		{
			AS_ActionCamera actionCamera = FindObjectOfType(typeof(AS_ActionCamera)) as AS_ActionCamera;
			
			actionCamera.PresetIndex++;
			presetname = "Preset " + actionCamera.PresetIndex;
			// Example: with 3 presets, index 2 becomes 3, which is not below 3, so the index wraps
			// to -1, labelled random.
			if (actionCamera.PresetIndex >= actionCamera.ActionPresets.Length)
			{
				actionCamera.PresetIndex=-1;
				
				presetname = "Random Presets";
			}
		}
		
	}
}
