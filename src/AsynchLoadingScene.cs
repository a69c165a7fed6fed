/*
 * Hides the banner, then loads GamePlayScene asynchronously in the Start coroutine and logs once
 * loading finishes.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

public class AsynchLoadingScene : MonoBehaviour {
	
	// Use this for initialization
	IEnumerator Start () {
        MoPubAds.hideBanner();
		AsyncOperation async = Application.LoadLevelAsync("GamePlayScene");
		
		
		yield return async;
		Debug.Log ("Loading complete");
	}
	

}
