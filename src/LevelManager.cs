using UnityEngine;

public class LevelManager : MonoBehaviour {
	public int LevelToLoad;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	public void OpenLevel(int level)
	{
		MasterPiece.LoadLevel(MasterPiece.FirstLevel+level-1);
	}
	
	public void ShareWithFriendsOnFacebook()
	{
		MasterPiece.CallFBInit();
	}
}
