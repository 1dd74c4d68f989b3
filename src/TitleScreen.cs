/*
 * On the title screen, Jump loads the Game scene and Return toggles the two objects found in Start
 * by calling Appear.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class TitleScreen : MonoBehaviour {
		public GameObject GO1,GO2;
		void Start () {
				GO1=GameObject.Find("Teikyou");
				GO2=GameObject.Find("Hantoumei");
		}
		
		// Update is called once per frame
		void Update () {
				if (Input.GetButtonDown ("Jump")) {
						SceneManager.LoadScene ("Game");
				}

				if (Input.GetKeyDown("return")){
					GO1.SendMessage("Appear");
					GO2.SendMessage("Appear");
				}
		}
}
