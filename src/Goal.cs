/*
 * Ends the level when a Ball-tagged collider enters this trigger. It sends BGMStop, Play and
 * Rolling to objects found by name in Start, then lets the Jump button load the Title scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Goal : MonoBehaviour {

	private bool cleared;
    public GameObject BGMStop;
    public GameObject SuccessSE;
    public GameObject GO;
    private bool flg;

	// Use this for initialization
	void Start () {
        cleared = false;
        // GameObject.Find only returns active objects, so these three must be active when Start
        // runs.
        BGMStop = GameObject.Find("Main Camera");
        SuccessSE = GameObject.Find("SoundSuccess");
        GO = GameObject.Find("ClearYou");
	}
	
	// Update is called once per frame
	void Update () {
        if(cleared && Input.GetButtonDown("Jump"))
        {
            SceneManager.LoadScene("Title");
        }
	}

	void OnTriggerEnter(Collider other){
		// flg keeps later Ball entries from resending the messages.
		if (other.gameObject.tag == "Ball" && !flg) {
			cleared = true;
            BGMStop.SendMessage("BGMStop");
            SuccessSE.SendMessage("Play");
            GO.SendMessage("Rolling");
            flg = true;
            Debug.Log("clear");
		}
	}	
}
