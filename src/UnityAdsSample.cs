/*
 * Initializes Unity Ads at startup, keeps this object across scene loads, and shows an ad once
 * polling finds one ready.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;

public class UnityAdsSample : MonoBehaviour 
{
	void Start ()
	{
		DontDestroyOnLoad(gameObject);
		Advertisement.Initialize("YOUR_GAME_ID",false);
	}

	void Update ()
	{
		
	}

	public void ShowUnityVideo()
	{
		StartCoroutine(ShowAdWhenReady());
	}

	IEnumerator ShowAdWhenReady() 
	{
		while (!Advertisement.isReady())
			yield return null;
		Advertisement.Show();
	}
}
