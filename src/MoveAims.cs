using UnityEngine;

public class MoveAims : MonoBehaviour {

	public GameObject[] Aims;

	public GameObject ToRotateAround;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		Aims[0].transform.RotateAround(ToRotateAround.transform.position,Vector3.up,0.4f);
	}
}
