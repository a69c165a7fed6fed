/*
 * Counts the level time down once per second from minute and countdown, shows it in this object's
 * Text, and calls GamePlayManager.levelFail when both reach zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelTimer : MonoBehaviour {

	GamePlayManager gpManager;
	public int countdown = 60;
	public int minute = 2;
	// Use this for initialization
	public void Start ()
	{
		gpManager = GameObject.Find("GamePlayManager").GetComponent<GamePlayManager> ();
		InvokeRepeating("timerCountDown",1f,1f);
	
	}
	void timerCountDown()
	{
		// With the defaults 2 and 60, the label goes 2 : 59 down to 2 : 0, then 1 : 59 and on
		// down; levelFail fires on the tick after 0 : 0.
		if (countdown > 0) {
			countdown -= 1;
			this.gameObject.GetComponent<Text> ().text = minute.ToString() +" : "+ countdown.ToString ();
		} else if(minute <= 0 && countdown <=0) {
			gpManager.levelFail();
			CancelInvoke ();
		}else {
			minute -= 1;
			countdown = 59;
			this.gameObject.GetComponent<Text> ().text = minute.ToString() +" : "+ countdown.ToString ();
		}
	}
	// Update is called once per frame
	void Update ()
	{

	}
}
