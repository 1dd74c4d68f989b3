using UnityEngine;

public class BallStart : MonoBehaviour {

    private int counter = 0;

	// Use this for initialization
	void Start () {
        counter = 0;
	}
	
	// Update is called once per frame
	void Update () {

        if(this.transform.localPosition.x <= 0.9)
        {
            counter = counter + 1;
            // Waits 180 frames, then pushes the ball 0.8 units per frame while local x stays at or
            // below 0.9.
            if(counter >= 180)
            {
                this.transform.Translate(0.8f, 0f, 0f);
            }
        }
	}
}
