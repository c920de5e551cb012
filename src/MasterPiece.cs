using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GoogleMobileAds.Api;

public static class MasterPiece {

	const string FACEBOOK_APP_ID = "YOUR_FACEBOOK_APP_ID";
	const string FACEBOOK_URL = "http://www.facebook.com/dialog/feed";

	//Use these constants to simplify the Levels references inside the program
	public const int FirstLevel = 2;

	//Create a static variable keeping track of the last known good sheep. Facebook widget uses this value to
	//take the screenshot for the FEED.
	public static GameObject lastKnownGoodSheep;
	
	public static GoogleMobileAdsDemoScript admob;


	//this two variables tell the game where is the main menu and the Intro object located in the scene.
	public static int IntroLevel=0;
	public static int MenuLevel=0;

	//This is a delegate. A delegate is a variable that contains the adress of a function to be executed in the future.
	//I use it to pass as parameter to functions in this class like WaitSomeSecondsForBlinking, and make them excute
	//whatever function is needed at the time.
	public delegate void ActionToPerform();
	
	public static int numberOfEnnemies = 0;
	public static int numberOfSheeps = 0;
	public static int numberOfBullets = 100;
	public static int score = 0;
	
	static float lastBulletUpdate = Time.time;
	static float lastZoomUpdate = Time.time;

    public static bool showChoice = false;
    public static bool showWin = false;
    public static bool showMaxLevel = false;
    public static bool showLost = false;
    
    public static float ButtonWidth = (Screen.width) / 6;
    public static float offsetYButtonShoot = ButtonWidth + 10;
    public static float offsetYButtonBinocular = offsetYButtonShoot + (ButtonWidth) + ((ButtonWidth) / 3);
    public static Rect ShootRect;
    public static Rect BinocularRect;
    public static Rect ShootRectTouch;
    public static Rect BinocularRectTouch;
    public static int numberOfWolvesTowardPlayer = 0;
    static int MaxNumberOfWolvesTowardPlayer = 2;
    public static int LastLevelLoaded = 0;
    public static int PreviousLevelLoaded = 0;

    static MasterPiece()
	{

        ShootRect = new Rect(Screen.width - ButtonWidth, Screen.height - offsetYButtonShoot, ButtonWidth, ButtonWidth);
        BinocularRect = new Rect(Screen.width - ButtonWidth, Screen.height - offsetYButtonBinocular, ButtonWidth, ButtonWidth);
        ShootRectTouch = new Rect(Screen.width - ButtonWidth, offsetYButtonShoot - ButtonWidth, ButtonWidth, ButtonWidth);
        BinocularRectTouch = new Rect(Screen.width - ButtonWidth, offsetYButtonBinocular - ButtonWidth, ButtonWidth, ButtonWidth);

    }
    public static void ShareToFacebook(string linkParameter, string nameParameter,
        string captionParameter, string descriptionParameter, string pictureParameter,
        string redirectParameter)
    {
        Application.OpenURL(
            FACEBOOK_URL + "?" +
            "app_id=" + FACEBOOK_APP_ID +
            "&link=" + WWW.EscapeURL(linkParameter) +
            "&name=" + WWW.EscapeURL(nameParameter) +
            "&caption=" + WWW.EscapeURL(captionParameter) +
            "&description=" + WWW.EscapeURL(descriptionParameter) +
            "&picture=" + WWW.EscapeURL(pictureParameter) +
            "&redirect_uri=" + WWW.EscapeURL(redirectParameter)
            );
    }



    static List<GameObject> GetSheepsAlive()
	{
		//return an array of sheeps to which one can attribute a target for the wolves
		//The list shall have no dead sheep. A sheep is identified by its game object's name, containing the word "SHEEP"

		List<GameObject> list = new List<GameObject>();
		
		
		GameObject[] objs = GameObject.FindObjectsOfType(typeof(GameObject)) as GameObject[];
		foreach (GameObject t in objs) {
			if(t.name.StartsWith("SHEEP") && t.activeInHierarchy)
			{
				//Need to check the status of this sheep via BELNOZOSheepState.IsItDead()
				BELNOZOSheepState sheepstate = t.GetComponent<BELNOZOSheepState>();
				if (sheepstate && !sheepstate.IsItDead()) {
					list.Add(t);
				}
			}
		}
		//list contains all the sheeps the player had in its field of view, and the sheeps are alive.
		//The wolf that wants to hit the player must not target sheeps off the scene.
		if (list.Count>0) {
			lastKnownGoodSheep=list[0];
		}
		return list;
	}



	static List<GameObject> GetWolvesAlive()
	{
		//return an array of wolves that are neither hit nor dead
		//A wolf is identified by its game object's name, starting with the word "STANDARD_WOLF"
		
		List<GameObject> list = new List<GameObject>();
		
		
		GameObject[] objs = GameObject.FindObjectsOfType(typeof(GameObject)) as GameObject[];
		foreach (GameObject t in objs) {
			if(t.name.StartsWith("STANDARD_WOLF"))
			{
				//Need to check the status of this wolf via BELNOZOWolfState
				BELNOZOWolfState wolfstate = t.GetComponent<BELNOZOWolfState>();
				if (wolfstate && !wolfstate.IsItHit() && !wolfstate.IsItDead()) {
					list.Add(t);
				}
			}
		}

		return list;
	}







     public static void InitLevelOrScene()
     {
        showChoice = false;
        showMaxLevel = false;
        score = 0;
        numberOfWolvesTowardPlayer = 0;
     }
 


	public static void LoadADMob()
	{
		admob=new GoogleMobileAdsDemoScript();
		admob.RequestInterstitial();
		admob.RequestBanner();
		admob.bannerView.AdLoaded += HandleAdLoaded;
    	admob.bannerView.AdFailedToLoad += HandleAdFailedToLoad;
    	admob.bannerView.AdOpened += HandleAdOpened;
    	admob.bannerView.AdClosing += HandleAdClosing;
    	admob.bannerView.AdClosed += HandleAdClosed;
    	admob.bannerView.AdLeftApplication += HandleAdLeftApplication;

	}



	public static void HandleAdLoaded(object sender, System.EventArgs args)
	{
		Debug.Log("HandleAdLoaded event received.");
		admob.bannerView.Show();
	}


	public static void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
	Debug.Log(args.Message);
	}

	public static void HandleAdOpened(object sender, System.EventArgs args)
	{
		Debug.Log("HandleAdOpened event received");
	}

	static void HandleAdClosing(object sender, System.EventArgs args)
	{
	Debug.Log("HandleAdClosing event received");
	}

	public static void HandleAdClosed(object sender, System.EventArgs args)
	{
	Debug.Log("HandleAdClosed event received");
	}

	public static void HandleAdLeftApplication(object sender, System.EventArgs args)
	{
	Debug.Log("HandleAdLeftApplication event received");
	}
	
	public static void HandleBackbutton()
	{
		//handle the button on the android or iphone device
		if (Application.loadedLevel==MenuLevel) {
			//Player is at the main menu, the player wants to quit the program, so we do it
			MasterPiece.Quit();
			
		} else {
			//Player is at some other level or scene, we simply go back to the main menu
			showChoice=false;
			showLost=false;
			showMaxLevel=false;
			showWin=false;
			LoadLevel(MenuLevel);
		}
	}
	
	
	public static IEnumerator UpdateLiveObjectInUI(GameObject[] Artifacts, ScenarioManager manager)
	{
		//takes an array of game object to be found in the level and counts how many of them are alive
		//at a frequency described in UpdateNumberOfAim method, and update the UI

		int liveObjects = 0;
		
		foreach (GameObject obj in Artifacts) {
			if (obj != null) {
				liveObjects++;
				
			}
		}
		manager.UpdateNumberOfAims1(liveObjects);

		yield return null;
	}
	
	
	public static IEnumerator ReachAWaypoint(MoveTowardsWaypoint obj)
	{
		//method calculates the distance between an object and its target,
		//when the distance is below 100 marks, then it passes to the next waypoint
		Vector3 source = obj.transform.position;
			Vector3 target = obj.targetGO.transform.position;
			if (Vector3.Distance(source, target)<MoveTowardsWaypoint.ARRIVE_DISTANCE) {
				obj.targetGO=obj.waypointManager.NextWaypoint(obj.targetGO);
			}
		yield return null;
	}
	
	public static IEnumerator HitASheep()
	{
		AddToScore(-60);
		ReassignSheepsToWolves();
		yield return null;
	}
	
	public static void ReassignSheepsToWolves()
	{
		//This function is the reason why we have a hub "SheepSharedInfo" for the sheeps and wolves.
		//The sheeps never know for sure how many sheeps are alive, so when a Wolf hits a sheep, he
		//sets into motion a mecanism triggered from the hub, to redistribute the changes to all the 
		//sheeps.

		//It doesn t compare with the BELNOZOTarget because each sheep might have a different playerTransform
		//if a sheep was added to the scene after the previous Wolf-Sheep engagement.

		GameObject[] sheeps = (GetSheepsAlive()).ToArray();

		List<GameObject> wolves = GetWolvesAlive();
		
		numberOfSheeps = sheeps.Length;
		foreach (GameObject wolf in wolves) {

			if (numberOfSheeps > 0) {
				//redistribute to any wolf
				wolf.GetComponent<BELNOZOTarget>().playerTransform = (sheeps[Random.Range(0,numberOfSheeps)]).transform;
			}else
			{
				//no more sheep, so we release the wolf to go and hit the player
				HitPlayer(wolf);

			}
		}

	
	}
	
	public static void HitPlayer(GameObject obj)
	{
		if (numberOfWolvesTowardPlayer < MaxNumberOfWolvesTowardPlayer) {
			BELNOZOTarget target=obj.GetComponent<BELNOZOTarget>();
			BELNOZOChangeState state=obj.GetComponent<BELNOZOChangeState>();
			target.curSpeed=11;
			target.playerTransform=state.playerTransform;
			numberOfWolvesTowardPlayer++;
		}
		else
		{
			BELNOZOWolfState wolfState=obj.GetComponent<BELNOZOWolfState>();
			wolfState.state = BELNOZOWolfState.wolfstateenum.Idle;
			obj.animation.Play("howl");

		}
	}

	public static IEnumerator HideSomeSheeps(int numberToHide)
	{
		//This functionis useful when I detect a sheep is hit by a wolf, so that I can hide the dying sheep as an effect for the hit

		GameObject[] sheeps = (GetSheepsAlive()).ToArray();
		
		int numberOfSheeps = sheeps.Length;
		int nn = Mathf.Min(numberToHide,numberOfSheeps);
		//Here I hide them at random; the last sheep not yet picked takes the place of each one hidden
		for (int i = 0; i < nn; i++) {
			int randomindice = Random.Range(0,numberOfSheeps-i);
			sheeps[randomindice].gameObject.SetActive(false);
			sheeps[randomindice] = sheeps[numberOfSheeps-1-i];
		}
		ReassignSheepsToWolves();
		yield return null;

	}


	public static void SetNumberOfEnnemies(int n)
	{
		numberOfEnnemies=n;
	}
	
	public static void SetNumberOfSheeps()
	{
		numberOfSheeps = (GetSheepsAlive()).Count;
	}

	 public static IEnumerator WaitSomeSecondsBeforeInterstitial(float sec)
	 {
         

        admob.ShowInterstitial();
        yield return new WaitForSeconds(sec);
		showWin = false;
		MasterPiece.LoadLevel(Application.loadedLevel+1);
	}


     public static IEnumerator WaitSomeSecondsBeforeInterstitialTraining(float sec)
     {


        admob.ShowInterstitial();
        yield return new WaitForSeconds(sec);
        showWin = false;
        MasterPiece.LoadLevel(MenuLevel);
    }


     public static IEnumerator WaitSomeSecondsForBlinking(float sec, ActionToPerform actions)
    {
        //gun fumes
        yield return new WaitForSeconds(sec/6);
        actions.Invoke();
        yield return new WaitForSeconds(sec/6);
        actions.Invoke();

        yield return new WaitForSeconds(sec/6);
        actions.Invoke();
        yield return new WaitForSeconds(sec/6);
        actions.Invoke();

        yield return new WaitForSeconds(sec/6);
        actions.Invoke();
        yield return new WaitForSeconds(sec/6);
        actions.Invoke();
        
    }


    public static IEnumerator WaitSomeSecondsBeforeQuit(float sec)
	 {
        try
        {
            admob.ShowInterstitial();
        }
        catch(UnityException e)
        {
            Debug.Log("WaitSomeSecondsBeforeQuit exception "+e.Message);
        }
        
		yield return new WaitForSeconds(sec);

        MasterPiece.Quit();
	}

	public static void Quit()
	{
        try
        {
            if (Application.loadedLevel >= MasterPiece.FirstLevel)
            {
                UserData.Score = score;
                if (UserData.HighScore < score)
                {
                    UserData.HighScore = score;
                }
            }
            UserData.Save();
            Application.Quit();
        }
        catch (UnityException e)
        {
            Debug.Log("WaitSomeSecondsBeforeQuit exception " + e.Message);
        }

    }
	
	public static void DecreaseNumberOfEnnemies()
	{
		numberOfEnnemies--;
		if (numberOfEnnemies<=0) {
            //here is where we arrive at the end of a level. We need to give possibility to play another level if there is one, or show a congratulation message.
            if (Application.loadedLevel < Application.levelCount - 1) {
				showWin=true;
				MasterPiece.WaitSomeSecondsBeforeInterstitial(1);
			}
			else {
				showMaxLevel=true;
            }
		}

	}
	
	
	public static void GoingToNextLevel()
	{

	}

	public static bool decreaseBullets()
	{
		//special care if we are too fast on the screen
		if (Time.time-lastBulletUpdate<2) {
			//too fast we want to pause for a while
			return false;
		}
		lastBulletUpdate=Time.time;
		numberOfBullets--;
		if (numberOfBullets <=0) {
			showChoice=true;
			return false;
		}
		return true;
	}
	
	public static bool canZoom()
	{
		//special care if we are too fast on the screen
		if (Time.time-lastZoomUpdate<1) {
			//too fast we want to pause for a while
			return false;
		}
		lastZoomUpdate = Time.time;
		return true;
	}



	public static void AddToScore(int n)
	{
		score = score + n;
	}
	public static void LoadLevel(int level)
	{
        if(level < 0 ){
            Quit();
        }
		if (Application.levelCount > level) {
            if (level >= FirstLevel)
            {
                UserData.LastLevelPlayed = level;
                PreviousLevelLoaded = Application.loadedLevel;
                LastLevelLoaded = level;
                if(UserData.HighestLevelPlayed < level)
                {
                    UserData.HighestLevelPlayed = level;
                }
            }
			Application.LoadLevel(level);
		}

    }
	
	public static IEnumerator WolfDetectSheep(Transform trans)
	{
		RaycastHit hit;
		if(Physics.Raycast(trans.position, trans.forward, out hit, 500))
		{
  			//If our Raycast hits a collider then it's returned as "hit"
			if(hit.transform != trans )
			{
				if(hit.transform.gameObject.name.StartsWith("SHEEP"))
				{
					BELNOZOSheepState jmhstate = hit.transform.gameObject.GetComponent<BELNOZOSheepState>();
					if (jmhstate) {
						jmhstate.MoveAwayFrom(trans);
					}
				}
			}
		}
		yield return null;
	}

    #region FB
    public static void CallFBInit()
    {
        FB.Init(OnInitComplete, OnHideUnity);
    }

    public static void OnInitComplete()
    {
        Debug.Log("FB.Init completed: Is user logged in? " + FB.IsLoggedIn);
        CallFBLogin();
    }

    public static void OnHideUnity(bool isGameShown)
    {
        Debug.Log("Is game showing? " + isGameShown);
    }

    public static void CallFBLogin()
    {
        FB.Login("public_profile,email,user_friends", LoginCallback);
    }
    public static void CallFBLoginForPublish()
    {
        FB.Login("publish_actions", LoginCallback);
    }
    public static void LoginCallback(FBResult result)
    {
        if (result.Error != null)
        {
            Debug.Log("Error Response:\n" + result.Error);
        }
        else if (!FB.IsLoggedIn)
        {
            Debug.Log("Login cancelled by Player");
        }
        else
        {
            CallFBFeed( string.Empty, "https://play.google.com/store/apps/details?id=com.nortetro.farmerversuswolves", string.Empty, "Farmer VS Wolf", string.Empty, string.Empty, "http://www.facebook.com/");
            Debug.Log("Login was successful!");
        }
    }
    public static void CallFBLogout()
    {
        FB.Logout();
    }

    public static void CallFBFeed(string ID,string linkParameter, string nameParameter,
        string captionParameter, string descriptionParameter, string pictureParameter,
        string redirectParameter)
    {
        string toId = string.Empty;
        string link = string.Empty;
        string linkName = string.Empty;
        string linkCaption = string.Empty;
        string linkDescription = string.Empty;
        string picture = string.Empty;
        string mediaSource = string.Empty;
        string actionName = string.Empty;
        string actionLink = string.Empty;
        string reference = string.Empty;
        bool includeImage = false;
        System.Collections.Generic.Dictionary<string, string[]> fbparams = new System.Collections.Generic.Dictionary<string, string[]>();

        System.Collections.Generic.Dictionary<string, string[]> fbParams = null;
        if (includeImage)
        {
            fbParams = fbparams;
        }
        toId = ID;
        link = linkParameter;
        linkName = nameParameter;
        linkDescription = descriptionParameter;
        linkCaption = captionParameter;
        actionLink = redirectParameter;
        picture = pictureParameter;
        FB.Feed(
            toId: toId,
            link: link,
            linkName: linkName,
            linkCaption: linkCaption,
            linkDescription: linkDescription,
            picture: picture,
            mediaSource: mediaSource,
            actionName: actionName,
            actionLink: actionLink,
            reference: reference,
            properties: fbParams,
            callback: Callback);
    }

    public static void Callback(FBResult result)
    {
        if (!string.IsNullOrEmpty(result.Error))
        {
            Debug.Log("Error Response:\n" + result.Error);
        }
        else if (!string.IsNullOrEmpty(result.Text))
        {
            Debug.Log("Response:\n" + result.Text);
        }
        else if (result.Texture != null)
        {
            Debug.Log("Success Response: texture\n");
        }
        else
        {
            Debug.Log("Empty Response\n");
        }
    }
    #endregion
}
