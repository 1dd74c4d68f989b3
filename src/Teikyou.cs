using UnityEngine;

public class Teikyou : MonoBehaviour {
		bool flg;
		public Renderer rend;
		// Use this for initialization
		void Start () {
		flg = false;
		rend = GetComponent<Renderer>();
		rend.enabled=false;
		}
	
		// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Each call flips visibility, so paired calls toggle the overlay on and off.
	/// </summary>
	void Appear(){
		if (flg == false) {
			flg=true;
			rend.enabled=true;
		} else {
			flg=false;
			rend.enabled=false;
		}
	}
}
