/*
 * Shows the saved credit and lets buttons page a preview image through slotbuy sprites.
 */
using UnityEngine;
using UnityEngine.UI;

public class shop : MonoBehaviour {
	public Sprite[] slotbuy;
	public Image x;
	public Text yorcredit;
	public Text txSms;
	int index;
	// Use this for initialization
	void Start () {
		yorcredit.text=""+PlayerPrefs.GetInt("credit");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void btnnext(int t){
		if(index<slotbuy.Length && index>=0){
			index+=t;
			// Leaving either end resets to 0, so t = -1 from index 0 stays on the first sprite.
			if(index>=slotbuy.Length || index<0){
				index=0;
			}
			x.sprite=slotbuy[index];
		}else {
			index=0;
		}


	}
	public void buy(){
		txSms.text=" sorry! buy fail";
	}
}
