/*
 * Runs a minutes-and-seconds countdown as a three-state machine in iStep. State 0 shows
 * iTotalSeconds as set by IncS, 1 counts down from the time StartTiming recorded, and 2 clears the
 * total and returns to 0. Example: 125 total seconds shows 2 and 5.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpriteChange : MonoBehaviour {

    public int iSec;
    public int iMin;
    public float fStartTime;
    public int iTotalSeconds;
    public int iRemainSeconds;
    public Text txtMin;
    public Text txtSec;
    public Text txtStart;
    bool bStart;
    public int iStep;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        switch (iStep)
        {
            case 0:
                iMin = iTotalSeconds / 60;
                iSec = iTotalSeconds % 60;
                txtMin.text = iMin.ToString();
                txtSec.text = iSec.ToString();
                break;
            case 1:
                // The cast truncates elapsed time, so the display reaches 0 and stays there a full
                // second before the value goes negative.
                iRemainSeconds = iTotalSeconds - (int)(Time.time - fStartTime);
                if (iRemainSeconds<0)
                {
                    iStep = 2;
                }
                else
                {
                    iSec = iRemainSeconds % 60;
                    iMin = iRemainSeconds / 60;
                    txtMin.text = iMin.ToString();
                    txtSec.text = iSec.ToString();
                    txtStart.text = iRemainSeconds.ToString();
                }
                break;
            case 2:
                iMin = 0;
                iSec = 0;
                // Clearing the total means the next countdown needs fresh IncS presses.
                iTotalSeconds = 0;
                txtStart.text = "開始";
                iStep = 0;
                break;
        }
	}

    public void StartTiming()
    {
        iStep = 1;
        //進入倒數計時
        fStartTime = Time.time;
    }

    public void IncS()
    {
        // Also works during the countdown, where each call extends the remaining time by one
        // second.
        iTotalSeconds++;
    }
}
