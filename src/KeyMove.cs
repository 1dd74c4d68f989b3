/*
 * Tilts this object about the z axis from horizontal input, holding the tilt near 15 degrees
 * either way: once past a limit it is snapped back, and only input back toward level is applied.
 */
using UnityEngine;

public class KeyMove : MonoBehaviour {
		int flg;
		// Use this for initialization
		void Start () {

		}
		
		// Update is called once per frame
		void Update () {
		// localEulerAngles.z runs 0 to 360, so 15 to 100 means tilted past +15 and 300 to 345
		// means past -15; anything else rotates freely.
		if (transform.localEulerAngles.z >= 15f && transform.localEulerAngles.z <= 100f) {

				flg = -1;
		} else if (transform.localEulerAngles.z >= 300f && transform.localEulerAngles.z <= 345f) {
				flg = 1;
		} else {
				flg = 0;
		}

		if (flg == -1) {
						transform.rotation = Quaternion.Euler (0, 0, 15);
						// With both keys held nothing moves; right alone is let through because
						// ugoku turns it toward lower z.
						if (Input.GetKey ("left") && Input.GetKey ("right")) {

						} else if (Input.GetKey ("right")) {
						ugoku ();
						}
						
					
				} else if (flg == 1) {
						transform.rotation = Quaternion.Euler (0, 0, 345);
					if (Input.GetKey ("left") && Input.GetKey ("right")) {
						
					} else if (Input.GetKey ("left")) {
						ugoku ();
					}
				} else {
					ugoku ();
				}
		}

		void ugoku(){
				// Degrees this frame: full right (axis 1) at 0.02 s gives -0.6, turning back
				// toward 0.
				float ac = Input.GetAxis ("Horizontal") * -30 * Time.deltaTime;
				transform.rotation *= Quaternion.AngleAxis (ac, new Vector3 (0, 0, 1));
		}


		void Update2 () {

				if (  transform.localEulerAngles.z > 15.1 && transform.localEulerAngles.z < 100) {
				transform.rotation = Quaternion.Euler (0, 0, 15);
						Debug.Log ("オーバ"+transform.localEulerAngles.z);
				} else if ( transform.localEulerAngles.z > 300 && transform.localEulerAngles.z < 344.9) {
						transform.rotation = Quaternion.Euler (0, 0, 345);
						Debug.Log ("オーバー"+transform.localEulerAngles.z);
				} else {

						float ac = Input.GetAxis ("Horizontal") * -30 * Time.deltaTime;
						transform.rotation *= Quaternion.AngleAxis (ac, new Vector3 (0, 0, 1));
				Debug.Log (transform.localEulerAngles.z);
				}		
		}
}
