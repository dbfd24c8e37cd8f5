/*
 * Once per elapsed second, draws four distinct digits from 0 to 9 with genRnd and shows them in
 * txtR. genRnd leaves its result in the shared CNum buffer, which Update reads right after the
 * call.
 */
using UnityEngine;
using UnityEngine.UI;
public class TimeRandom : MonoBehaviour {
    public Text txtNum;
    public Text[] txtR;
    float fStartTime;
    int iCount;
    int[] CNum = new int[4];
	// Use this for initialization
	void Start () {
        fStartTime = Time.time;
        iCount = 1;
	}
	
	// Update is called once per frame
	void Update () {
	    // iCount is the next whole second to fire at, measured from Start. Comparing against total
	    // elapsed time means a slow frame that skips a second catches up one draw per frame.
	    if (Time.time - fStartTime >= iCount)
        {
            genRnd(0, 9, 4);
            for (int i = 0; i < 4; i++)
            {
                txtR[i].text = CNum[i].ToString();
            }
            iCount++;
        }
	}
    public void genRnd(int min, int max, int takeOut)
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
            // Range with int arguments excludes the upper bound, so r always indexes one of the
            // iLast values not yet taken.
            int r = Random.Range(0, iLast);  //[0, iLast)            
            Debug.Log(r.ToString() + " " + arr[r].ToString());
            CNum[i] = arr[r];
            j = r;
            while (j < iLast - 1)
            {
                arr[j] = arr[j + 1];
                j++;
            }
            iLast--;
        }        
    }        
}
