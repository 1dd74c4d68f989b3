/*
 * Moves this object back and forth along its local x axis by speed units each frame, with flg
 * choosing the direction.
 */
using UnityEngine;

public class GoalMove : MonoBehaviour {

    private float speed = 0.02f;
    private bool flg = true;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (flg) {
            // It moves toward positive x until x passes -8, then flg flips; the return pass runs
            // until x drops below -12.
            if (this.transform.localPosition.x <= -8)
            {
                this.transform.Translate(speed, 0, 0);
            }
            else
            {
                flg = false;
            }
        
        }
        else
        {
            if (this.transform.localPosition.x >= -12)
            {
                this.transform.Translate(speed * -1, 0, 0);
            }
            else
            {
                flg = true;
            }
        }
	}
}
