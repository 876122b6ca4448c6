/*
 * Drives a dress-up screen. Start resets the four clothing picks on GameManager.Instance to 1 and
 * shows the baby sprite and eye animation chosen earlier in babySelect. selectDressType slides one
 * of four clothing panels (trousers, shirt, cap, socks) into place with iTween. If another panel
 * is open, it first slides that one away and lets iTween's onComplete callback (trouserCalling,
 * shirtCalling, capCalling or socksCalling) open the requested one. The four bool fields record
 * which panel is open and are shared by these methods. trouser, shirt, Cap and socks swap the worn
 * sprite and store the pick, while nextCall and the Android Escape key move one scene forward or
 * back.
 */
using UnityEngine;

public class DressUp : MonoBehaviour {
	private bool popUp ;
	/// <summary>
	/// Open-panel flags: each is true once its screen has been moved to y 0 by selectDressType or
	/// its onComplete callback. selectDressType reads them to decide whether another panel must
	/// close first. All start false, so the first selection opens its panel directly.
	/// </summary>
	private bool shirtDress;
	private bool trouserDress;
	private bool socksDress;
	private bool capDress;

	void Start () {

		// Sorting order 10 draws the star particle in front of renderers in the same sorting layer
		// that have a lower order.
		GameObject.Find("whiteStarParticale").transform.renderer.sortingOrder = 10;
		// Every load of this scene resets all four clothing picks to style 1, so a choice from an
		// earlier visit is not carried in. trouser, shirt, Cap and socks overwrite these values as
		// the player picks.
		GameManager.Instance.trouserSelect=1;
		GameManager.Instance.shirtSelect=1;
		GameManager.Instance.capSelect=1;
		GameManager.Instance.sockSelect=1;
				// babySelect is written by the baby selection screen in selectionLevel. Values 1
				// to 4 choose a skin sprite and a matching eye animation; 0 or any other value
				// leaves the Baby sprite and Eyes as they are placed in the scene.
				if(GameManager.Instance.babySelect!=0)
				{
						switch(GameManager.Instance.babySelect)
						{
								case 1:
							// The sprite id is looked up by name in the Baby sprite's own tk2d
							// collection, so the name must match a sprite in that collection.
							GameObject.Find("Baby").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Baby").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("baby-boy-white"));
							GameObject.Find("Eyes").GetComponent<tk2dSpriteAnimator>().Play("whiteBoyEye");

										break;
								case 2:
							GameObject.Find("Baby").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Baby").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("baby-boy-black"));
							GameObject.Find("Eyes").GetComponent<tk2dSpriteAnimator>().Play("brownBoyEye");
										break;
								case 3:
							GameObject.Find("Baby").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Baby").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("baby-girl-white"));
							GameObject.Find("Eyes").GetComponent<tk2dSpriteAnimator>().Play("whiteGirlEye");
										break;
								case 4:
							GameObject.Find("Baby").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Baby").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("baby-girl-black"));
							GameObject.Find("Eyes").GetComponent<tk2dSpriteAnimator>().Play("brownGirlEye");
										break;
						}


				}
		AdsHandler.Instance.LogScreenGoogleAnalytic("Dressup Scene");
	}
	
	// Update is called once per frame
	void Update () {
		// Only on Android does Escape (the hardware back key) do anything: it loads the scene one
		// build index lower. On other platforms Update has no effect.
		if (Application.platform == RuntimePlatform.Android) 
		{
			if (Input.GetKeyDown (KeyCode.Escape))
			{
				Application.LoadLevel(Application.loadedLevel - 1);
			}
		}
	
	}

	/// <summary>
	/// dresstype picks the panel: 1 trousers, 2 shirt, 3 cap, 4 socks; any other value only logs.
	/// If another panel's flag is set, the first one found in the else-if order slides to y 8 in
	/// 0.5 s and its flag is cleared. When that move ends, iTween calls the matching method such as
	/// trouserCalling on this object to open the requested panel. Otherwise the requested panel
	/// slides straight to y 0. Its own flag is not in the check, so choosing the panel already open
	/// just moves it to y 0 again.
	/// </summary>
	void selectDressType (int dresstype)
	{
		/**********Trouser 1   shirt 2  cap 3    socks 4 *********/
		switch (dresstype)
		{
				case 1:
					{
						if(shirtDress || socksDress || capDress)
						{
							if (shirtDress) {
							// Example: with the shirt panel open, dresstype 1 slides shirtScreen
							// to y 8 and clears shirtDress. 0.5 s later, trouserCalling brings
							// trousertScreen to y 0 and sets trouserDress. During those 0.5 s all
							// four flags are false, so a selection made then opens its panel
							// directly.
							iTween.MoveTo (GameObject.Find ("shirtScreen"), iTween.Hash ("y", 8, "time", 0.5f, "easetype", iTween.EaseType.easeInSine, "onComplete", "trouserCalling", "oncompletetarget", gameObject));
								shirtDress =false;
								} 
							else if (socksDress) {
							iTween.MoveTo (GameObject.Find ("sockScreen"), iTween.Hash ("y", 8, "time", 0.5f, "easetype", iTween.EaseType.easeInSine, "onComplete", "trouserCalling", "oncompletetarget", gameObject));
								socksDress =false;
								} 
							else if (capDress) {
							iTween.MoveTo (GameObject.Find ("CapScreen"), iTween.Hash ("y", 8, "time", 0.5f, "easetype", iTween.EaseType.easeInSine, "onComplete", "trouserCalling", "oncompletetarget", gameObject));
								capDress = false;
							}
						}else{
						// No other panel is open, so trousers slide in at once and are marked
						// open. Cases 2 to 4 follow the same pattern with their own screens and
						// callbacks.
						iTween.MoveTo (GameObject.Find ("trousertScreen"), iTween.Hash ("y", 0, "time", 0.5f, "easetype", iTween.EaseType.easeInSine));

						trouserDress=true;
						}
					break;
					}
				case 2:
					{
						if(trouserDress || socksDress || capDress)
						{
							if (trouserDress) {
								iTween.MoveTo (GameObject.Find ("trousertScreen"), iTween.Hash ("y", 8, "time", 0.5f, "easetype", iTween.EaseType.easeInSine, "onComplete", "shirtCalling", "oncompletetarget", gameObject));
								trouserDress =false;
							} 
							else if (socksDress) {
								iTween.MoveTo (GameObject.Find ("sockScreen"), iTween.Hash ("y", 8, "time", 0.5f, "easetype", iTween.EaseType.easeInSine, "onComplete", "shirtCalling", "oncompletetarget", gameObject));
								socksDress =false;
							} 
							else if (capDress) {
								iTween.MoveTo (GameObject.Find ("CapScreen"), iTween.Hash ("y", 8, "time", 0.5f, "easetype", iTween.EaseType.easeInSine, "onComplete", "shirtCalling", "oncompletetarget", gameObject));
								
								capDress = false;
							}
						}
						else
						{
							iTween.MoveTo (GameObject.Find ("shirtScreen"), iTween.Hash ("y", 0, "time", 0.5f, "easetype", iTween.EaseType.easeInSine));
							shirtDress =true;
						}
						break;
					}
				case 3:
					{
						if(trouserDress || socksDress || shirtDress)
						{
							if (trouserDress) {
								// The cap case closes panels in the order trousers, socks, shirt,
								// so when several flags are set only the first one found is slid
								// away.
								iTween.MoveTo (GameObject.Find ("trousertScreen"), iTween.Hash ("y", 8, "time", 0.5f, "easetype", iTween.EaseType.easeInSine, "onComplete", "capCalling", "oncompletetarget", gameObject));
								trouserDress =false;
							} 
							else if (socksDress) {
								iTween.MoveTo (GameObject.Find ("sockScreen"), iTween.Hash ("y", 8, "time", 0.5f, "easetype", iTween.EaseType.easeInSine, "onComplete", "capCalling", "oncompletetarget", gameObject));
								socksDress =false;
							} 
							else if (shirtDress) {
								iTween.MoveTo (GameObject.Find ("shirtScreen"), iTween.Hash ("y", 8, "time", 0.5f, "easetype", iTween.EaseType.easeInSine, "onComplete", "capCalling", "oncompletetarget", gameObject));
								
								shirtDress = false;
							}
						}
						else
						{
							iTween.MoveTo(GameObject.Find("CapScreen"),iTween.Hash("y",0,"time",0.5f,"easetype",iTween.EaseType.easeInSine));	
							capDress=true;
						}
						break;
					}
				case 4:
					{
						if(trouserDress || shirtDress || capDress)
						{
							if (trouserDress) {
								iTween.MoveTo (GameObject.Find ("trousertScreen"), iTween.Hash ("y", 8, "time", 0.5f, "easetype", iTween.EaseType.easeInSine, "onComplete", "socksCalling", "oncompletetarget", gameObject));
								trouserDress =false;
							} 
							else if (shirtDress) {
								iTween.MoveTo (GameObject.Find ("shirtScreen"), iTween.Hash ("y", 8, "time", 0.5f, "easetype", iTween.EaseType.easeInSine, "onComplete", "socksCalling", "oncompletetarget", gameObject));
								shirtDress =false;
							} 
							else if (capDress) {
								iTween.MoveTo (GameObject.Find ("CapScreen"), iTween.Hash ("y", 8, "time", 0.5f, "easetype", iTween.EaseType.easeInSine, "onComplete", "socksCalling", "oncompletetarget", gameObject));
								
								capDress = false;
							}
						}
						else
						{
							iTween.MoveTo(GameObject.Find("sockScreen"),iTween.Hash("y",0,"time",0.5f,"easetype",iTween.EaseType.easeInSine));	
							socksDress=true;
						}

						break;
					}
		}
		Debug.Log (" select dress type");
	}


	/// <summary>
	/// Called by iTween through the onComplete and oncompletetarget hash keys once the closing
	/// panel's 0.5 s move ends. It finishes the switch begun in selectDressType by opening the
	/// trouser panel and setting its flag. shirtCalling, socksCalling and capCalling do the same
	/// for their panels.
	/// </summary>
	void  trouserCalling (){

			iTween.MoveTo (GameObject.Find ("trousertScreen"), iTween.Hash ("y", 0, "time", 0.5f, "easetype", iTween.EaseType.easeInSine));
			trouserDress=true;

			Debug.Log ("trouser Calling method on complete");
	}

	void shirtCalling (){

		iTween.MoveTo (GameObject.Find ("shirtScreen"), iTween.Hash ("y", 0, "time", 0.5f, "easetype", iTween.EaseType.easeInSine));
		shirtDress=true;
		
		Debug.Log ("shirt Calling method on complete");
	}


	void socksCalling (){
			
		iTween.MoveTo (GameObject.Find ("sockScreen"), iTween.Hash ("y", 0, "time", 0.5f, "easetype", iTween.EaseType.easeInSine));
		socksDress=true;
		
		Debug.Log ("sock Calling method on complete");
	}
	void capCalling (){
		
		iTween.MoveTo (GameObject.Find ("CapScreen"), iTween.Hash ("y", 0, "time", 0.5f, "easetype", iTween.EaseType.easeInSine));
		capDress=true;
		
		Debug.Log ("cap Calling method on complete");
	}

	/// <summary>
	/// Places all four panels at once from GameManager.Instance.dressSelect. The panel for 1 to 4
	/// (trousers, shirt, cap, socks) moves to y 0 and the other three to y 8, each over 1 s. The
	/// open-panel flags are not changed here. A dressSelect of 0 only logs, and values above 4 move
	/// nothing.
	/// </summary>
	void switching(){

	
		if (GameManager.Instance.dressSelect !=0) 
		{
				if(GameManager.Instance.dressSelect == 1)
				{
						iTween.MoveTo ( GameObject.Find("trousertScreen"),iTween.Hash ("y", 0, "time", 1, "easetype", iTween.EaseType.easeInSine));
						iTween.MoveTo ( GameObject.Find("shirtScreen"),iTween.Hash ("y", 8, "time", 1, "easetype", iTween.EaseType.easeInSine));
						iTween.MoveTo ( GameObject.Find("CapScreen"),iTween.Hash ("y", 8, "time", 1, "easetype", iTween.EaseType.easeInSine));
						iTween.MoveTo ( GameObject.Find("sockScreen"),iTween.Hash ("y", 8, "time", 1, "easetype", iTween.EaseType.easeInSine));
				}
				else if(GameManager.Instance.dressSelect == 2)
				{
					iTween.MoveTo (GameObject.Find ("trousertScreen"), iTween.Hash ("y", 8, "time", 1, "easetype", iTween.EaseType.easeInSine));
					iTween.MoveTo (GameObject.Find ("shirtScreen"), iTween.Hash ("y", 0, "time", 1, "easetype", iTween.EaseType.easeInSine));
					iTween.MoveTo (GameObject.Find ("CapScreen"), iTween.Hash ("y", 8, "time", 1, "easetype", iTween.EaseType.easeInSine));
					iTween.MoveTo (GameObject.Find ("sockScreen"), iTween.Hash ("y", 8, "time", 1, "easetype", iTween.EaseType.easeInSine));
				}
				else if(GameManager.Instance.dressSelect == 3)
				{
					iTween.MoveTo (GameObject.Find ("trousertScreen"), iTween.Hash ("y", 8, "time", 1, "easetype", iTween.EaseType.easeInSine));
					iTween.MoveTo (GameObject.Find ("shirtScreen"), iTween.Hash ("y", 8, "time", 1, "easetype", iTween.EaseType.easeInSine));
					iTween.MoveTo (GameObject.Find ("CapScreen"), iTween.Hash ("y", 0, "time", 1, "easetype", iTween.EaseType.easeInSine));
					iTween.MoveTo (GameObject.Find ("sockScreen"), iTween.Hash ("y", 8, "time", 1, "easetype", iTween.EaseType.easeInSine));
				}
				else if(GameManager.Instance.dressSelect == 4)
				{
					iTween.MoveTo (GameObject.Find ("trousertScreen"), iTween.Hash ("y", 8, "time", 1, "easetype", iTween.EaseType.easeInSine));
					iTween.MoveTo (GameObject.Find ("shirtScreen"), iTween.Hash ("y", 8, "time", 1, "easetype", iTween.EaseType.easeInSine));
					iTween.MoveTo (GameObject.Find ("CapScreen"), iTween.Hash ("y", 8, "time", 1, "easetype", iTween.EaseType.easeInSine));
					iTween.MoveTo (GameObject.Find ("sockScreen"), iTween.Hash ("y", 0, "time", 1, "easetype", iTween.EaseType.easeInSine));
				}
		} else {
			Debug.Log ("Switch");
		}
	}


	/****************** This is for trouser ***********************/
	void trouser(int type){
	
		// Every call, type 7 included, plays the star particle and the selection sound before the
		// switch runs.
		GameObject.Find ("whiteStarParticale").particleSystem.Play();
		GameObject.Find ("SelectionSound").audio.Play();

		// Types 1 to 6 set the trouser sprite to the sprite named trouser-N in its collection and
		// record N in trouserSelect; for example, 3 shows trouser-3 and stores 3. Type 7 instead
		// slides trousertScreen to y 8 over 1 s and leaves trouserDress as it was. Other values do
		// nothing past the effects above.
		switch (type) {
				case 1 :
		
						GameObject.Find ("trouser").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("trouser").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("trouser-1"));
						GameManager.Instance.trouserSelect = 1;
						break; 
				case 2 :
				

					
						GameObject.Find ("trouser").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("trouser").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("trouser-2"));
						GameManager.Instance.trouserSelect = 2;
						break; 
				case 3 :
						GameObject.Find ("trouser").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("trouser").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("trouser-3"));
						GameManager.Instance.trouserSelect = 3;
						break; 
				case 4 :
					
		
						GameObject.Find ("trouser").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("trouser").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("trouser-4"));
						GameManager.Instance.trouserSelect = 4;
						break; 
				case 5 :
					
			
						GameObject.Find ("trouser").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("trouser").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("trouser-5"));
						GameManager.Instance.trouserSelect = 5;
						break; 
				case 6 :
						GameObject.Find ("trouser").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("trouser").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("trouser-6"));
						GameManager.Instance.trouserSelect = 6;
					break; 
				case 7 :
					iTween.MoveTo ( GameObject.Find("trousertScreen"),iTween.Hash ("y", 8, "time", 1, "easetype", iTween.EaseType.easeInSine));
					break;
		}
	}
	
	 /****************** This is shirt ***********************/
	void shirt(int type)
	{
		
		GameObject.Find ("whiteStarParticale").particleSystem.Play();
		GameObject.Find ("SelectionSound").audio.Play();

		// Same scheme as trouser: 1 to 6 show shirt-N and store N in shirtSelect. 7 slides
		// shirtScreen to y 8 over 1 s and leaves shirtDress as it was.
		switch (type) {
				case 1 :
		
						GameObject.Find ("shirt").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("shirt").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("shirt-1"));
						GameManager.Instance.shirtSelect = 1;
						break; 
				case 2 :
				

						GameObject.Find ("shirt").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("shirt").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("shirt-2"));
						GameManager.Instance.shirtSelect = 2;
						break; 
				case 3 :
					
						GameObject.Find ("shirt").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("shirt").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("shirt-3"));
						GameManager.Instance.shirtSelect = 3;
						break; 
				case 4 :
				
						GameObject.Find ("shirt").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("shirt").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("shirt-4"));
						GameManager.Instance.shirtSelect = 4;
						break; 
				case 5 :
	
						GameObject.Find ("shirt").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("shirt").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("shirt-5"));
						GameManager.Instance.shirtSelect = 5;
						break; 
				case 6 :
					
						GameObject.Find ("shirt").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("shirt").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("shirt-6"));
						GameManager.Instance.shirtSelect = 6;
						break; 
				case 7 :
					iTween.MoveTo ( GameObject.Find("shirtScreen"),iTween.Hash ("y", 8, "time", 1, "easetype", iTween.EaseType.easeInSine));
					break;
		}
	}
	/****************** This is Cap ***********************/
	void Cap(int type){
		GameObject.Find ("whiteStarParticale").particleSystem.Play();
		GameObject.Find ("SelectionSound").audio.Play();

		// Same scheme as trouser: 1 to 6 show cap-N and store N in capSelect. 7 slides CapScreen
		// to y 8 over 1 s and leaves capDress as it was.
		switch (type) {
				case 1 :
				
						GameObject.Find ("cap").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("cap").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("cap-1"));
						GameManager.Instance.capSelect = 1;
						break; 
				case 2 :
				

						GameObject.Find ("cap").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("cap").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("cap-2"));
						GameManager.Instance.capSelect = 2;
						break; 
				case 3 :
					
		
						GameObject.Find ("cap").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("cap").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("cap-3"));
						GameManager.Instance.capSelect = 3;
						break; 
				case 4 :
					

						GameObject.Find ("cap").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("cap").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("cap-4"));
						GameManager.Instance.capSelect = 4;
						break; 
				case 5 :
			
						GameObject.Find ("cap").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("cap").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("cap-5"));
						GameManager.Instance.capSelect = 5;
						break; 
				case 6 :
						GameObject.Find ("cap").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("cap").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("cap-6"));
						GameManager.Instance.capSelect = 6;
						break; 
				case 7 :
					iTween.MoveTo ( GameObject.Find("CapScreen"),iTween.Hash ("y", 8, "time", 1, "easetype", iTween.EaseType.easeInSine));
					break;
		}
	}
	/****************** This is socks ***********************/
	
	void socks(int type)
	{
		GameObject.Find ("whiteStarParticale").particleSystem.Play();
		GameObject.Find ("SelectionSound").audio.Play();

		// Same scheme as trouser: 1 to 6 show sock-N and store N in sockSelect. 7 slides
		// sockScreen to y 8 over 1 s and leaves socksDress as it was.
		switch (type) {
				case 1 :

						GameObject.Find ("sock").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("sock").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("sock-1"));
						GameManager.Instance.sockSelect = 1;
						break; 
				case 2 :
			
						GameObject.Find ("sock").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("sock").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("sock-2"));
						GameManager.Instance.sockSelect = 2;
						break; 
				case 3 :
					
						GameObject.Find ("sock").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("sock").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("sock-3"));
						GameManager.Instance.sockSelect = 3;
						break; 
				case 4 :
				
						GameObject.Find ("sock").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("sock").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("sock-4"));
						GameManager.Instance.sockSelect = 4;
						break; 

				case 5 :
						GameObject.Find ("sock").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("sock").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("sock-5"));
						GameManager.Instance.sockSelect = 5;
						break; 
				case 6 :
		
						GameObject.Find ("sock").GetComponent<tk2dSprite> ().SetSprite (GameObject.Find ("sock").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("sock-6"));
						GameManager.Instance.sockSelect = 6;
						break; 
				case 7 :
					iTween.MoveTo ( GameObject.Find("sockScreen"),iTween.Hash ("y", 8, "time", 1, "easetype", iTween.EaseType.easeInSine));
					break;
		}
	}

	/// <summary>
	/// Loads the scene one build index higher, the forward counterpart of the Escape handling in
	/// Update.
	/// </summary>
	void nextCall (){

		Application.LoadLevel(Application.loadedLevel + 1);
	}
}
