using UnityEngine;

public class Illust : MonoBehaviour {
    Animation anime;

	// Use this for initialization
	void Start () {
        anime = (Animation)GetComponent(typeof(Animation));
    }
	
	// Update is called once per frame
	void Update () {
	}

    /// <summary>
    /// Invoked by name through SendMessage from Goal and the IllustMove scripts.
    /// </summary>
    void Rolling()
    {
        anime.Play("SpriteTest");
    }
}
