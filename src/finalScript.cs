/*
 * Runs the final screen: on start it shows an ad, pulses the home, rate and restart buttons,
 * dresses the baby in the clothing indexes stored on GameManager, and logs the screen. The three
 * handlers load build index 0, load build index 1, or open a store page.
 */
using UnityEngine;

public class finalScript : MonoBehaviour {

	void homeScreen () {
		Application.LoadLevel (0);	
	}

	void rate () {
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.newborn.baby.care");
	}

	void restart () {
		Application.LoadLevel (1);	
	}


	void Start () {

		AdsController.showChartboost ();
			
		GameObject.Find("Particles").renderer.sortingOrder = 10;

		// The pingPong loop scales the button to 1.1 over half a second and back again, repeating
		// for as long as the object exists.
		iTween.ScaleTo(GameObject.Find("home"), iTween.Hash("scale", new Vector3(1.1f,1.1f,0.0f), "time", 0.5f, "loopType", iTween.LoopType.pingPong));
		
		iTween.ScaleTo(GameObject.Find("rate"), iTween.Hash("scale", new Vector3(1.1f,1.1f,0.0f), "time", 0.5f, "loopType", iTween.LoopType.pingPong));
		
		iTween.ScaleTo(GameObject.Find("restart"), iTween.Hash("scale", new Vector3(1.1f,1.1f,0.0f), "time", 0.5f, "loopType", iTween.LoopType.pingPong));
	
		
		// Each sprite name is a prefix plus the stored index, so a shirtSelect of 3 looks up
		// "shirt-3". That name must exist in the sprite's collection.
		GameObject.Find ("shirt").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("shirt").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("shirt-" + GameManager.Instance.shirtSelect));
		GameObject.Find ("trouser").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("trouser").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("trouser-" + GameManager.Instance.trouserSelect));
		GameObject.Find ("cap").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("cap").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("cap-" + GameManager.Instance.capSelect));
		GameObject.Find ("sock").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("sock").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("sock-" + GameManager.Instance.sockSelect));
		
		AdsHandler.Instance.LogScreenGoogleAnalytic ("Final Scene");
	}
}
