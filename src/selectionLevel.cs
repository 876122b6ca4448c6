/*
 * Baby selection screen: a pick stores its number in babySelect, plays a sound, then loads build
 * index 2 after a delay; Android Escape goes back one scene.
 */
using UnityEngine;
using System.Collections;

public class selectionLevel : MonoBehaviour {

	// Use this for initialization
	void Start () {
		AdsController.ShowHeyzap();	
		AdsHandler.Instance.LogScreenGoogleAnalytic("Baby Selection Scene");
	}
	
	void BabySelection(int select){
		GameManager.Instance.babySelect = select;
		Debug.Log(GameManager.Instance.babySelect);
		GameObject.Find ("sound").audio.Play();
		StartCoroutine (LoadNextLevel());
	

	}

	void Update () {
		if (Application.platform == RuntimePlatform.Android) 
		{
			if (Input.GetKeyDown (KeyCode.Escape))
			{
				Application.LoadLevel(Application.loadedLevel - 1);
			}
		}

	}

	IEnumerator LoadNextLevel()
	{
		// 0.5f*3 waits 1.5 s, giving the selection sound time to play.
		yield return new WaitForSeconds(0.5f*3);
		Application.LoadLevel (2);
	}
}
