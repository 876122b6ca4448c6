/*
 * Runs a baby care scene as a chain of timed animations. Start resets the care flags on
 * GameManager.Instance, slides the hand and oil bottle in and dresses the baby for the chosen
 * baby. The oil and lotion steps each lift and tilt a bottle, play particles and a sound, grow a
 * drop sprite, then send bottle and hand off to the right, with each stage started by an iTween
 * onComplete callback or a coroutine wait. Feeding runs from StartFeeding and ends by revealing
 * the NextCall object and star particles.
 */
using UnityEngine;
using System.Collections;
using System;
/// <summary>
/// The constructor takes a Type and discards it, so a method marked with this attribute carries
/// nothing but the mark itself.
/// </summary>
public sealed class MonoPInvokeCallbackAttribute : System.Attribute
{
    public MonoPInvokeCallbackAttribute(Type type) { }
}
public class Care : MonoBehaviour {
	
	void Start () {
		// Within one sorting layer a higher sortingOrder draws later, so the star and powder
		// particles (10) render above the oil and lotion particles (4).
		GameObject.Find("whiteStarParticale").transform.renderer.sortingOrder = 10;
		// Clears the oil, lotion and powder progress held on the shared GameManager, so every step
		// starts over each time the scene loads.
		GameManager.Instance.b_IsDropActive = false;
		GameManager.Instance.b_IsOilCompleted = false;
		GameManager.Instance.b_IsLotionDropActive = false;
		GameManager.Instance.b_IsLotionCompleted = false;
		GameManager.Instance.f_PowderAlpha = 0;
		GameManager.Instance.b_IsPowderCompleted = false;
		
		iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("x", 2.1, "time", 1, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("baby-oil"), iTween.Hash("x", 2.1, "time", 1, "easetype", iTween.EaseType.linear));
		GameObject.Find ("Particle System").renderer.sortingOrder = 4;
		GameObject.Find ("lotionParticle").renderer.sortingOrder = 4;
		
		GameObject.Find ("powderSystem").transform.renderer.sortingOrder = 10;
		// Alpha 0 hides both masks at the start, and the white RGB leaves the sprite's own colours
		// untinted.
		GameObject.Find("OilMask").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("lotionMask").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		
		// A babySelect of 1 to 4 picks, by name, the sprite and eye animation for the object named
		// baby-boy-black. A value of 0 or anything outside 1 to 4 leaves both as placed in the
		// scene.
		if (GameManager.Instance.babySelect != 0)
		{
			switch (GameManager.Instance.babySelect)
			{
			case 1: 
				GameObject.Find ("baby-boy-black").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("baby-boy-black").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("baby-boy-white"));
				GameObject.Find("Eyes").GetComponent<tk2dSpriteAnimator>().Play ("whiteBoyEye");
				break;
			case 2: 
				GameObject.Find ("baby-boy-black").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("baby-boy-black").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("baby-boy-black"));
				GameObject.Find("Eyes").GetComponent<tk2dSpriteAnimator>().Play ("brownBoyEye");
				break;
			case 3: 
				GameObject.Find ("baby-boy-black").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("baby-boy-black").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("baby-girl-white"));
				GameObject.Find("Eyes").GetComponent<tk2dSpriteAnimator>().Play ("whiteGirlEye");
				break;
			case 4: 
				GameObject.Find ("baby-boy-black").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("baby-boy-black").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("baby-girl-black"));
				GameObject.Find("Eyes").GetComponent<tk2dSpriteAnimator>().Play ("brownGirlEye");
				break;
			}
		}
		
		AdsController.ShowAdmobInterstitial();
		AdsHandler.Instance.LogScreenGoogleAnalytic("Baby Care Scene");
	}
	
	void NextCall()
	{
		AdsHandler.Instance.InitializeAdmobInterstitial();
		// Moves on to the next scene by build index, preparing the interstitial before the load.
		Application.LoadLevel(Application.loadedLevel + 1);
	}
	
	void oilDrop()
	{
		
		// The oil step chains through iTween callbacks by method name: oilDropBottle, then
		// waitForOil, then Handback, then lotionCalling. Renaming any of them breaks the chain.
		iTween.MoveTo(GameObject.Find("baby-oil"), iTween.Hash("x",1,"y",3, "easetype", iTween.EaseType.linear, "time",1, "onComplete","oilDropBottle","onCompletetarget",gameObject));
	}
	
	void oilDropBottle()
	{

		
		iTween.RotateTo(GameObject.Find("baby-oil"),new Vector3(0,0,100), 1);
		GameObject.Find("Particle System").particleSystem.Play();
		GameObject.Find("liquidDropSound").audio.Play();
		// The coroutine runs alongside the 1-second tilt, so the drop starts growing 2 seconds
		// after the pour begins.
		StartCoroutine(waitForOil());
	}

	IEnumerator waitForOil()
	{
		yield return new WaitForSeconds(2);
		// This 5-second scale outlasts the following 3-second wait. The drop keeps growing from
		// second 5 to second 7, while the bottle has already turned back.
		iTween.ScaleTo(GameObject.Find("OilDrop"), new Vector3(1,1,0), 5);
		yield return new WaitForSeconds(3);
		GameObject.Find("liquidDropSound").audio.Stop();
		iTween.RotateTo(GameObject.Find("baby-oil"),new Vector3(0,0,0), 1);
		iTween.MoveTo(GameObject.Find("baby-oil"), iTween.Hash("x",2.1,"y",-1.8, "easetype", iTween.EaseType.linear, "time",1, "onComplete","Handback","onCompletetarget",gameObject));
	}
	
	void Handback()
	{
		iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("x",5, "time",1, "easetype", iTween.EaseType.easeInOutBack));
		// Only the bottle's tween carries the callback, so lotionCalling runs once, when the
		// bottle arrives.
		iTween.MoveTo(GameObject.Find("baby-oil"), iTween.Hash("x",5, "time",1, "easetype", iTween.EaseType.easeInOutBack, "onComplete","lotionCalling","onCompletetarget",gameObject));
	}
	
	void lotionDrop()
	{
		
		iTween.MoveTo(GameObject.Find("baby-lotion"), iTween.Hash("x",1,"y",3, "easetype", iTween.EaseType.linear, "time",1, "onComplete","lotionDropBottle","onCompletetarget",gameObject));
	}
	
	void lotionDropBottle()
	{

		
		iTween.RotateTo(GameObject.Find("baby-lotion"),new Vector3(0,0,100), 1);
		GameObject.Find("lotionParticle").particleSystem.Play();
		GameObject.Find("liquidDropSound").audio.Play();
		StartCoroutine(waitForBottle());
	}
	
	IEnumerator waitForBottle()
	{
		yield return new WaitForSeconds(2);
		// Same timing as the oil step: lotionDrop grows from second 2 to second 7, and the bottle
		// turns back at second 5.
		iTween.ScaleTo(GameObject.Find("lotionDrop"), new Vector3(1,1,0), 5);
		yield return new WaitForSeconds(3);
		iTween.RotateTo(GameObject.Find("baby-lotion"),new Vector3(0,0,0), 1);
		GameObject.Find("liquidDropSound").audio.Stop();
		iTween.MoveTo(GameObject.Find("baby-lotion"), iTween.Hash("x",2.1,"y",-1.8, "easetype", iTween.EaseType.linear, "time",1,"onComplete","HandbackLotion","onCompletetarget",gameObject));
	}
	
	void HandbackLotion()
	{
		iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("x",5, "time",1, "easetype", iTween.EaseType.easeInOutBack));
		iTween.MoveTo(GameObject.Find("baby-lotion"), iTween.Hash("x",5, "time",1, "easetype", iTween.EaseType.easeInOutBack));
	}

	public void StartFeeding()
	{
		StartCoroutine(waitForFeed());
	}
	
	public IEnumerator waitForFeed()
	{
		Debug.Log ("Test 1");
		yield return new WaitForSeconds(4);
		Debug.Log ("Test 2");
		GameObject.Find("MilkSound").audio.Stop();
		GameObject.Find ("baby-feeder").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("baby-feeder").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("feeder1"));
		// Its onComplete runs HandbackLotion, which also slides the hand and the lotion bottle to
		// x=5.
		iTween.MoveTo(GameObject.Find("baby-feeder"), iTween.Hash("x",2.1,"y",-1.8, "easetype", iTween.EaseType.linear, "time",1,"onComplete","HandbackLotion","onCompletetarget",gameObject));
			yield return new WaitForSeconds(1);
		// Runs one second after the return move starts and sends the hand and feeder off to x=5.
		BabyFeederBack();
			yield return new WaitForSeconds(1);

		// The isPlaying check stops the sound from restarting if it is already playing.
		if(!GameObject.Find("levelcomplete").audio.isPlaying){
			GameObject.Find("levelcomplete").audio.Play();	
		}
		iTween.MoveTo(GameObject.Find("NextCall"), iTween.Hash("x",2.27f, "easetype", iTween.EaseType.linear, "time",1));
		GameObject.Find ("whiteStarParticale").particleSystem.Play ();
	}
	
	void Update ()
	{
		// On Android only, Escape (the back button) prepares the interstitial and returns to the
		// previous scene by build index.
		if(Application.platform == RuntimePlatform.Android)
		{
			if(Input.GetKeyDown(KeyCode.Escape))
			{
				AdsHandler.Instance.InitializeAdmobInterstitial();
				Application.LoadLevel(Application.loadedLevel - 1);
			}
		}
	}
	
	void BabyFeederBack()
	{
		iTween.MoveTo(GameObject.Find("hand"), iTween.Hash("x",5, "time",1, "easetype", iTween.EaseType.easeInOutBack));
		iTween.MoveTo(GameObject.Find("baby-feeder"), iTween.Hash("x",5, "time",1, "easetype", iTween.EaseType.easeInOutBack));
	}
}
