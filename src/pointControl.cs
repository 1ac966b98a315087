using UnityEngine;
using UnityEngine.UI;


public class pointControl : MonoBehaviour {
	public  Text txt_credit;
	public  Text txtWin;
	public Text TextTimeCredit;
	int mycredit;
	int creditWin;
	int timeaddpiot=60;
	public GameObject uiTimeAddcredit;

	void Start () {
		if(PlayerPrefs.HasKey ("credit")){	
			mycredit=PlayerPrefs.GetInt ("credit");
			txt_credit.text=mycredit+"";
		}else {
			PlayerPrefs.SetInt("credit",100);
			mycredit=100;
			txt_credit.text=mycredit+"";
		}
		// Ticks once per second; every 60 ticks adds 20 credits, shown and saved.
		InvokeRepeating("AddToMoney", 1f, 1f);
	}
	void AddToMoney()
	{
		timeaddpiot--;
		TextTimeCredit.text="Time: "+timeaddpiot;
		if(timeaddpiot==0){
			timeaddpiot=60;
			TextTimeCredit.text="+ 20 credit";
			mycredit += 20;
			PlayerPrefs.SetInt("credit",mycredit);
			txt_credit.text=mycredit+"";
			PlayerPrefs.Save ();
		}
		
	}
	public void setCreditWin(){
		creditWin=0;
		txtWin.text="-----";
	}
	public void setCredit(int credit){
		if(credit>0){
			creditWin+=credit;
			txtWin.text=creditWin+"";
		}
		// The balance after the change is tested, so the credit never goes below zero.
		if(mycredit+credit>=0){
			mycredit+=credit;
			PlayerPrefs.SetInt("credit",mycredit);
			txt_credit.text=mycredit+"";
			PlayerPrefs.Save ();
		}else mycredit=0;
	}
}
