/*
 * Builds up to four distinct digits from a keypad. PressNum fills the next txtN slot and disables
 * that digit's button, and PressBS clears the last slot and re-enables its button. iKeyIn counts
 * the filled slots, 0 to 4.
 */
using UnityEngine;
using UnityEngine.UI;
public class NumPad : MonoBehaviour {
    public Text[] txtR;
    public Text[] txtN;
    public Sprite[] sprNum;
    public Button[] btnNum;
    public int iKeyIn;
    int[] CNum = new int[4];

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void PressNum(int no)
    {
        if (iKeyIn<=3)
        {
            txtN[iKeyIn].text = no.ToString();
            // sprNum holds two sprites per digit: the even index for the enabled look, the odd one
            // for the used look.
            btnNum[no].image.sprite = sprNum[no * 2 + 1];
            btnNum[no].enabled = false;
            iKeyIn++;
        }        
    }

    public void PressBS()
    {
        if (iKeyIn > 0)
        {
            iKeyIn--;
            // The digit to restore is read back from the slot's text, so txtN must hold only what
            // PressNum wrote.
            int i = int.Parse(txtN[iKeyIn].text);
            Debug.Log(i.ToString());
            btnNum[i].image.sprite = sprNum[i * 2];
            btnNum[i].enabled = true;
            txtN[iKeyIn].text = string.Empty;
        }
    }
}
