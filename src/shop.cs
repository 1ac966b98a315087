using UnityEngine;
using UnityEngine.UI;

public class shop : MonoBehaviour {
	public Sprite[] slotbuy;
	public Image x;
	public Text yorcredit;
	public Text txSms;
	int vt;
	// Use this for initialization
	void Start () {
		yorcredit.text=""+PlayerPrefs.GetInt("credit");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void btnnext(int t){
		// Steps by t and wraps to the first sprite when it runs past either end.
		if(vt<slotbuy.Length && vt>=0){
			vt+=t;
			if(vt>=slotbuy.Length || vt<0){
				vt=0;
			}
			x.sprite=slotbuy[vt];
		}else {
			vt=0;
		}


	}
	public void buy(){
		txSms.text=" sorry! buy fail";
	}
}
