/*
 * Runs a slot-machine spin: playbtn charges the stake, clears objects tagged frame and triggers
 * the row animations, then coroutines set random icons after one second and run the win check
 * after 2.3 seconds. isok_spink blocks new spins until that check finishes.
 */
using UnityEngine;
using System.Collections;

public class playgame : MonoBehaviour {
	public GameObject[] icon;
	public GameObject[] row;
	public GameObject audioSpink;
	public int credit_bet;
	int double2x=1;
	bool isok_spink=true;
	// Use this for initialization
	void Start ()
	{}
	
	// Update is called once per frame
	void Update (){}

	public void playbtn(){
		if(isok_spink){
			// The stake is double2x times credit_bet, so with double2x at 1 and a bet of 5 the
			// saved credit must be at least 5.
			if(PlayerPrefs.GetInt ("credit")>=double2x*credit_bet){
			this.gameObject.GetComponent<pointControl>().setCreditWin();
			this.gameObject.GetComponent<pointControl>().setCredit(-double2x*credit_bet);
			audioSpink.GetComponent<AudioSource>().Play ();
			GameObject[] frame = GameObject.FindGameObjectsWithTag ("frame");
			if (frame.Length > 0) {
				for (int i = 0; i < frame.Length; i++) {
					Destroy (frame [i]);
				}
			}
			for(int i=0;i<row.Length;i++)
			{
				row[i].GetComponent<Animator>().SetTrigger("play");
			}
			StartCoroutine(Randomicon());
			StartCoroutine(checkwinok());
			isok_spink=false;}
		}
	}
	IEnumerator Randomicon(){
	  yield return new WaitForSeconds(1);
		for(int i=0;i<this.icon.Length;i++){
			int iid=Random.Range(0,8);
			this.icon[i].GetComponent<icon>().id=iid;
			this.icon[i].GetComponent<icon>().seticon(iid);
		}
	}
	IEnumerator checkwinok(){
		yield return new WaitForSeconds(2.3f);
		this.gameObject.GetComponent<matrix>().checkwin();
		isok_spink=true;
	}}
