using UnityEngine;

public class AudioSE : MonoBehaviour {

    public AudioSource SE;

    // Use this for initialization
    void Start() {
        SE = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update() {
    }
    /// <summary>
    /// Invoked by name through SendMessage from Goal and the IllustMove scripts.
    /// </summary>
    void Play()
    {
        SE.Play();
    }
}
