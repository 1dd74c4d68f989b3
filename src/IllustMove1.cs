/*
 * On the first Ball-tagged entry into this trigger, sends Rolling to GO and Play to the object
 * named SoundEffect.
 */
using UnityEngine;

public class IllustMove1 : MonoBehaviour {

    private bool flg;
    /// <summary>
    /// Start does not look GO up, so it must already be set when the trigger fires.
    /// </summary>
    public GameObject GO;
    public GameObject SoundEffect;

    // Use this for initialization
        void Start() {
        flg = false;
        SoundEffect = GameObject.Find("SoundEffect");
    }

    // Update is called once per frame
    void Update() {

    }

    void OnTriggerEnter(Collider other)
    {
        if (!flg)
        {
            if (other.gameObject.tag == "Ball")
            {
                // Once set, later entries do nothing.
                flg = true;
                GO.SendMessage("Rolling");
                SoundEffect.SendMessage("Play");
            }
        }
    }
}
