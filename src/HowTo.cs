/*
 * Draws the in-game HUD with the immediate-mode GUI. It shows a level title, the fire and
 * binocular button images, and icon-and-count rows for bullets, sheep and wolves, all read from
 * MasterPiece's static fields. When MasterPiece raises its win, lost or max-level flag, OnGUI
 * shows the matching message and starts one MasterPiece coroutine. The lost and max-level paths
 * pass ActionForBlinking to that coroutine; it flips the message's visibility and returns to the
 * menu after six calls. Escape goes to MasterPiece.HandleBackbutton, and F steps the action camera
 * preset.
 */
using UnityEngine;
using System;

public class HowTo : MonoBehaviour
{
	////////////////////////////
	public Texture btnFireTexture;	
	public Texture btnBinocularsTexture;	

	public Texture iconnumberOfBulletsLeft;	
	public Texture iconnumberOfSheepsAlive; 
	public Texture iconnumberOfWolvesAlive;
 
	public GUIStyle guistyle;
	public GUIStyle guistyleForDialog; 
 
	private string presetname = "Random Presets";
	//to implement showing lost progressively
	public MasterPiece.ActionToPerform actions;
	/// <summary>
	/// While this is false, the lost and max-level labels are skipped, so toggling it in
	/// ActionForBlinking makes them blink.
	/// </summary>
	bool showlostlocally;
	/// <summary>
	/// Set when the first message coroutine starts, so the repeated OnGUI calls start no more; only
	/// Start clears it.
	/// </summary>
	bool callCoroutineAlready;
	int localblinking;
	///////////////////////////////////////////
	
	private void ActionForBlinking()
	{
		//We want to toggle showlostlocally for the blinking text to show
		showlostlocally = !showlostlocally;
		//Always keep track of how many times it has blinked
		localblinking++;
		//stop blinking it after six toggles and go back to the menu
		if(localblinking == 6)
		{
			// Six toggles from true already end at true, but it is forced anyway, and the counter
			// is reset, before the menu scene loads.
			showlostlocally = true;
			localblinking = 0;
			MasterPiece.LoadLevel(MasterPiece.MenuLevel);
		}
	}
	
	void Start ()
	{
		// Fonts scale with screen height: at 720 pixels the dialog font is 72 and the HUD font is
		// 36.
		guistyleForDialog.fontSize = Mathf.RoundToInt(0.1f*Screen.height);		
		guistyle.fontSize = Mathf.RoundToInt(0.05f*Screen.height);
		///////////////////
		showlostlocally = true;
		callCoroutineAlready = false;
		localblinking = 0;
		actions = ActionForBlinking;
	}
	
	void Update ()
	{		
		
		///////////////////
		if(Input.GetKeyDown(KeyCode.Escape))
			MasterPiece.HandleBackbutton();
	}
	
	void OnGUI()
	{			
		//scaling guistyle
		int i=Mathf.RoundToInt(0.05f*Screen.height);
		guistyle.fontSize=i;
		//buttons
		guistyle.fontSize=i*2;
		// The title uses double the HUD font size, and a scene index of 2 shows as level 1.
		GUI.Label(new Rect(Screen.width/2-100,0,Screen.width,100),LanguageMatters.Level + " " + (Application.loadedLevel - MasterPiece.FirstLevel + 1),guistyle);
		guistyle.fontSize=i;
		GUI.DrawTexture(MasterPiece.ShootRect,btnFireTexture);	
		GUI.DrawTexture(MasterPiece.BinocularRect,btnBinocularsTexture);	
		//information  ; as  number of bullets.. to left to right
		GUI.DrawTexture(new Rect(0,0,45,45),iconnumberOfBulletsLeft);
		GUI.Label(new Rect(55,0,45,45),MasterPiece.numberOfBullets.ToString(),guistyle);
		GUI.DrawTexture(new Rect(0,50,45,45),iconnumberOfSheepsAlive);	
		GUI.Label(new Rect(55,50,45,45),MasterPiece.numberOfSheeps.ToString(),guistyle);
		GUI.DrawTexture(new Rect(0,100,45,45),iconnumberOfWolvesAlive);	
		GUI.Label(new Rect(55,100,45,45),MasterPiece.numberOfEnnemies.ToString(),guistyle);
		
		if(MasterPiece.showWin)
		{
			GUI.Label(new Rect(0,Screen.height/2,0.8f*Screen.width,Screen.height/2),LanguageMatters.Level_transition_text,guistyleForDialog);
			
			if(!callCoroutineAlready)
			{
				StartCoroutine(MasterPiece.WaitSomeSecondsBeforeInterstitial(2.0f));
				callCoroutineAlready = true;
			}
		}
		
		
		if(MasterPiece.showChoice && showlostlocally)
		{
			GUI.Label(new Rect(0,Screen.height/2,Screen.width,Screen.height/2),LanguageMatters.Youlost,guistyleForDialog);
			if(!callCoroutineAlready)
			{
				StartCoroutine(MasterPiece.WaitSomeSecondsForBlinking(3.0f,actions));
				callCoroutineAlready = true;
			}
		}
		
		
		
		if(MasterPiece.showMaxLevel && showlostlocally)
		{
			GUI.Label(new Rect(0,Screen.height/2,Screen.width,100),LanguageMatters.Youreachthemaxlevel,guistyleForDialog);
			if(!callCoroutineAlready)
			{
				StartCoroutine(MasterPiece.WaitSomeSecondsForBlinking(3.0f,actions));
				callCoroutineAlready = true;
			}
		}
		
		
		// OnGUI runs for several events a frame, so the key is read in the repaint alone.
		if(Input.GetKeyDown(KeyCode.F) && Event.current.type == EventType.Repaint)
		{
			AS_ActionCamera action;
			action = (AS_ActionCamera) GameObject.FindObjectOfType(typeof(AS_ActionCamera)); 
			action.PresetIndex++;
			presetname = "Preset " + action.PresetIndex;
			// Stepping past the last preset wraps the index to -1, which is labelled as random
			// presets.
			if( action.PresetIndex >= action.ActionPresets.Length ){   
				action.PresetIndex = -1;
				presetname = "Random Presets";
			}
		}
	}
}
