using UnityEngine;

public class AudioBGMSE : MonoBehaviour {

    public AudioSource BGM;

	// Use this for initialization
	void Start () {
        BGM = GetComponent<AudioSource>();
        BGM.Play();
	}
	
	// Update is called once per frame
	void Update () {
	}

    /// <summary>
    /// Invoked by name through SendMessage from Goal when the ball reaches it.
    /// </summary>
    void BGMStop()
    {
        BGM.Stop();
    }
}
