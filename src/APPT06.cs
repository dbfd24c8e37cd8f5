/*
 * Draws two four-digit sets X and Y of distinct digits 0 to 9, shows them, and scores Y against X
 * in the 1A2B style, repeating every iDuration seconds. Start and Update both call genRnd, which
 * leaves its picks in the shared CNum buffer. Each result is therefore copied into XNum or YNum
 * before the next call overwrites it. Compare1A2B then reads those two arrays and writes the
 * counts to txtR.
 */
using UnityEngine;
using UnityEngine.UI;
public class APPT06 : MonoBehaviour {
    public Text[] txtR;
    public Text[] txtX;
    public Text[] txtY;
    public Text txtL1;
    float fStartTime;
    int iCount;
    int[] CNum = new int[4];
    int[] XNum = new int[4];
    int[] YNum = new int[4];
    /// <summary>
    /// Seconds between redraws, and also the starting value of the countdown shown in txtL1.
    /// </summary>
    int iDuration = 10;
	// Use this for initialization
	void Start () {       
        fStartTime = Time.time;

        //產生X
        genRnd(0, 9, 4);
        for (int i = 0; i < 4; i++)
        {
            XNum[i] = CNum[i];
            txtX[i].text = XNum[i].ToString();
        }

        //產生Y
        genRnd(0, 9, 4);
        for (int i = 0; i < 4; i++)
        {
            YNum[i] = CNum[i];
            txtY[i].text = YNum[i].ToString();
        }

        iCount = 1;

        //比對X Y並回報
        Compare1A2B();
	}
	
	// Update is called once per frame
	void Update () {
        // F0 rounds, so 9.6 seconds left displays as 10.
        float fRemain = iDuration - (Time.time - fStartTime);
        txtL1.text = string.Format("{0:F0}", fRemain) + "秒後重新產生兩組數字進行比對";

        if (Time.time - fStartTime >= iDuration)
        {
            //產生X
            genRnd(0, 9, 4);
            for (int i = 0; i < 4; i++)
            {
                XNum[i] = CNum[i];
                txtX[i].text = XNum[i].ToString();
            }

            //產生Y
            genRnd(0, 9, 4);
            for (int i = 0; i < 4; i++)
            {
                YNum[i] = CNum[i];
                txtY[i].text = YNum[i].ToString();
            }

            iCount++;

            //比對X Y並回報
            Compare1A2B();
            // Restarting from the current time rather than adding iDuration drops any frame
            // overshoot, so each window counts a full 10 seconds from the redraw.
            fStartTime = Time.time;
        }
	}

    /// <summary>
    /// Precondition: takeOut is at most 4 (the size of CNum) and at most max - min + 1. Example:
    /// 0..9 fills arr with 10 values. Drawing r = 3 takes 3, shifts 4..9 left one slot and shrinks
    /// iLast to 9, so 3 can't be drawn again.
    /// </summary>
    void genRnd(int min, int max, int takeOut)
    {
        int iTotal = max - min + 1;
        int iLast = iTotal;
        int[] arr = new int[iTotal];
        int i = 0;
        int j = 0;

        //寫入序列
        for (i = 0; i < iTotal; i++)
        {
            arr[i] = min + i;
        }

        //找出指定數量不重複的數字
        for (i = 0; i < takeOut; i++)
        {
            int r = Random.Range(0, iLast);  //[0, iLast)            
            Debug.Log(r.ToString() + " " + arr[r].ToString());
            CNum[i] = arr[r];
            j = r;
            while (j < iLast-1)
            {
                arr[j] = arr[j + 1];
                j++;
            }
            iLast--;
        }        
    }

    /// <summary>
    /// A counts equal digits in the same position and B counts equal digits in different positions.
    /// Digits within X and within Y are distinct, so A + B never exceeds 4. Example: X = 1 2 3 4
    /// and Y = 1 3 2 5 give A = 1, B = 2.
    /// </summary>
    void Compare1A2B()
    {
        int i, j;
        int ttlA = 0;
        int ttlB = 0;
        for (i = 0; i < 4; i++)
        {
            for (j = 0; j < 4; j++)
            {
                if (XNum[i] == YNum[j])
                {
                    if (i==j)
                    {
                        ttlA++;
                    }
                    else
                    {
                        ttlB++;
                    }                                        
                }
            }
        }
        txtR[0].text = ttlA.ToString();
        txtR[2].text = ttlB.ToString();

    }

}
