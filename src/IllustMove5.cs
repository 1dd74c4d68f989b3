using UnityEngine;

/// <summary>
/// When a Ball-tagged collider first enters this trigger, sends Rolling to the object named
/// Illustration5 and Play to the object named SoundEffect.
/// </summary>
public class IllustMove5 : MonoBehaviour {

    private bool flg;
    public GameObject GO;
    public GameObject SoundEffect;

    // Use this for initialization
    void Start () {
        flg = false;
        // Both lookups replace any values set beforehand, and need active objects with these
        // names.
        GO = GameObject.Find("Illustration5");
        SoundEffect = GameObject.Find("SoundEffect");
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnTriggerEnter(Collider other)
    {
        if (!flg)
        {
            if (other.gameObject.tag == "Ball")
            {
                // Later Ball entries are ignored once this is set.
                flg = true;
                GO.SendMessage("Rolling");
                SoundEffect.SendMessage("Play");
            }
        }
    }
}
