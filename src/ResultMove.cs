using UnityEngine;

public class ResultMove : MonoBehaviour {
	private Animation anime ;//アニメーションのタイプ
	// Use this for initialization
	void Start () {
				anime = GetComponent (typeof(Animation)) as Animation;
		}
	
	// Update is called once per frame
	void Update () {

	}
	/// <summary>
	/// Called by name through SendMessage from Trap when the ball falls in.
	/// </summary>
	void Rolling(){
	anime.Play("ResultMove");
		
	}
}
