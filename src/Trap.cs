/*
 * When a Ball-tagged collider enters this trigger, it stops the BGM, plays the miss sound and
 * starts the result animation; afterward Jump returns to Title.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Trap : MonoBehaviour {
	private bool miss;
	public GameObject BGMStop;
	public GameObject FailSE;
	public GameObject GO;
	bool flg;

	void Start () {
		miss = false;
			BGMStop = GameObject.Find ("Main Camera");
			FailSE = GameObject.Find ("SoundMiss");
		GO = GameObject.Find ("NotclearYou");
	}
	
	// Update is called once per frame
	void Update () {

		if (miss == true) {
			if (Input.GetButtonDown ("Jump")) {
				SceneManager.LoadScene ("Title");
			}
		}
	}
	void OnTriggerEnter(Collider other){
			// flg is set after the first hit, so later Ball entries send nothing again.
			if (other.gameObject.tag == "Ball" && flg==false) {
					miss = true;
				BGMStop.SendMessage ("BGMStop");
		
					FailSE.SendMessage ("Play");
					GO.SendMessage ("Rolling");
				flg=true;
				Debug.Log ("fail");
			}
    }
}
