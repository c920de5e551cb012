/*
 * Spawns the training targets of a SceneGeneric: once its object is active, copies Objectman one at
 * a time, every timeSpawn seconds, around itself within radiun, until spawnObjects reaches
 * enemyCount. countLiveObjects tells how many of its copies still exist.
 */
using UnityEngine;
using System.Collections.Generic;

public class SpawnerForTraining : MonoBehaviour {

	public int enemyCount;
	public int spawnObjects;
	public GameObject Objectman;
	public float timeSpawn = 3.0f;
	public int radiun;

	private float timetemp;
	private List<GameObject> copies = new List<GameObject>();

	// Use this for initialization
	void Start () {
		spawnObjects = 0;
		timetemp = Time.time;
	}

	// Update is called once per frame
	void Update () {
		if(spawnObjects < enemyCount && Time.time > timetemp + timeSpawn) {
			timetemp = Time.time;
			GameObject copy = Instantiate (Objectman, transform.position + new Vector3(Random.Range (-radiun, radiun), 0, Random.Range (-radiun, radiun)), Quaternion.identity) as GameObject;
			copy.SetActive(true);
			copies.Add(copy);
			spawnObjects++;
		}
	}

	public int countLiveObjects() {
		return copies.FindAll(copy => copy != null).Count;
	}
}
