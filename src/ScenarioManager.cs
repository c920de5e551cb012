/*
 * Steps a level through an ordered list of SceneGeneric stages, starting the one at currentScene
 * on Start and moving on when a stage calls NextScene. It passes live-object counts and icons to a
 * UITraining component when one is found on UIRenderer. After the last stage, or at a stage
 * without a SceneGeneric, it loads the menu level.
 */
using UnityEngine;

public class ScenarioManager : MonoBehaviour {

	public SceneGeneric[] Scenes;
	public int currentScene;

	public GameObject UIRenderer;

	public int CurrentObjects;
	// Use this for initialization
	UITraining objUI;
	void Start () {


        MasterPiece.numberOfBullets = 80;


  
        if (UIRenderer)
        {
            objUI = UIRenderer.GetComponent<UITraining>();
        }
      
        
		if (Scenes[currentScene]!=null) {

			SceneGeneric aScene = Scenes[currentScene].gameObject.GetComponent<SceneGeneric>();
			aScene.StartScene();
		}

		MasterPiece.LoadADMob();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void UpdateNumberOfAims1(int number)
	{
		if (objUI) {
            Debug.Log ("UpdateNumberOfAims1 value = " + number);
			// This is set only when a UITraining was found, so without one the count stays at the
			// value the stage gave it.
			CurrentObjects = number;
			objUI.numberOfAims1 = number;
		}
		
	}	
	
	public void UpdateNumberOfAims2(int number)
	{
		if (objUI) {
			objUI.numberOfAims2 = number;;
		}
		
	}


	public void UpdateIconAims1(Texture tex)
	{
		if (objUI) {
            Debug.Log ("UpdateIconAims1");
	
			objUI.iconnumberOfAims1 = tex;
		}
		
	}	

	public void UpdateIconfAims2(Texture tex)
	{
		if (objUI) {
			objUI.iconnumberOfAims2 = tex;
		}
		
	}

	public void NextScene()
	{
         Debug.Log ("calling next scene");
		// With 3 stages, index 0 or 1 moves to the next stage, while at index 2 the menu loads.
		if (currentScene<Scenes.GetLength(0) - 1)
        {
			currentScene++;
			SceneGeneric aScene = Scenes[currentScene].gameObject.GetComponent<SceneGeneric>();
            if (aScene)
            {
                aScene.StartScene();
            }
            else
            {
                MasterPiece.LoadLevel(MasterPiece.MenuLevel);
            }
		}else
        {
			MasterPiece.LoadLevel(MasterPiece.MenuLevel);
		}
	}
}
