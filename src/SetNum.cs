/*
 * Keeps iNum between iLowerBound and iUpperBound, starting at their midpoint, with Inc and Dec
 * stepping it by one. Update redraws the number every frame and hides the add button at the upper
 * bound and the subtract button at the lower bound.
 */
using UnityEngine;
using UnityEngine.UI;
public class SetNum : MonoBehaviour {
    public Text txtNum;
    public Button btnA;
    public Button btnS;
    public int iUpperBound;
    public int iLowerBound;   
    public int iNum;

	// Use this for initialization
	void Start () {
        // Integer division rounds down: bounds 1 and 10 give 5.
        iNum = (iUpperBound + iLowerBound) / 2;
	}
	
	// Update is called once per frame
	void Update () {
        txtNum.text = iNum.ToString();
        if (iNum >= iUpperBound)
        {
            btnA.gameObject.SetActive(false);
        }
        else
        {
            btnA.gameObject.SetActive(true);
        }

        if (iNum <= iLowerBound)
        {
            btnS.gameObject.SetActive(false);
        }
        else
        {
            btnS.gameObject.SetActive(true);
        }
	}

    public void Inc()
    {
        if (iNum < iUpperBound)
        {
            iNum++;
        }
    }
    public void Dec()
    {
        if (iNum > iLowerBound)
        {
            iNum--;
        }
    }        
}
