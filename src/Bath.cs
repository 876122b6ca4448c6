/*
 * Sets up the bath scene when it starts: it clears the three bath-step flags on the shared
 * GameManager, raises the draw order of the particle renderers, and reskins the baby for the
 * chosen babySelect. It then slides the hand and soap in and hides the water-drop and soap child
 * sprites. Update and NextScreenCall change scenes by build index, counting from the scene that is
 * loaded.
 */
using UnityEngine;

public class Bath : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// The flags are held on the GameManager singleton rather than here, so each start of the
		// scene sets all three back to false.
		GameManager.Instance.b_IsShowerCompleted = false;
		GameManager.Instance.b_IsSoapCompleted  = false;
		GameManager.Instance.b_IsTowelCompleted  = false;
		
		// A sorting order of 10 draws these effects above lower-ordered renderers, such as
		// WaterDropSystem at 5 below.
		GameObject.Find("Soap Bubbles").transform.renderer.sortingOrder = 10;
		GameObject.Find("SoapBubbleA").transform.renderer.sortingOrder = 10;
		GameObject.Find("whiteStarParticale").transform.renderer.sortingOrder = 10;

		// A babySelect of 0 keeps the sprites the scene already has, and so does any value outside
		// 1 to 4. Cases 3 and 4 also swap the background and tub for the girl versions.
		if(GameManager.Instance.babySelect!=0)
		{
			switch (GameManager.Instance.babySelect) {
			case 1: 
				{
					GameObject.Find("boy").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("boy").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("baby-boy-white"));
					GameObject.Find("Eyes").GetComponent<tk2dSpriteAnimator>().Play("whiteBoyEye");
				}break;
			case 2: 
				{
					GameObject.Find("boy").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("boy").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("baby-boy-black"));
					GameObject.Find("Eyes").GetComponent<tk2dSpriteAnimator>().Play("brownBoyEye");
				}break;
			case 3: 
				{
					GameObject.Find("boy").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("boy").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("baby-girl-white"));
					GameObject.Find("Eyes").GetComponent<tk2dSpriteAnimator>().Play("whiteGirlEye");
					GameObject.Find("bg").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("bg").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("bath-background-girl"));
					GameObject.Find("tub").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("tub").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("baby-girl-tub"));
				}break;
			case 4: 
				{
					GameObject.Find("boy").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("boy").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("baby-girl-black"));
					GameObject.Find("Eyes").GetComponent<tk2dSpriteAnimator>().Play("brownGirlEye");
					GameObject.Find("bg").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("bg").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("bath-background-girl"));
					GameObject.Find("tub").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("tub").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("baby-girl-tub"));
				}break;
			}
		}

		// The tween moves only x, to 2.1, over 1 second at constant speed, and leaves y and z
		// where they are.
		iTween.MoveTo(GameObject.Find ("hand"), iTween.Hash("x", 2.1, "time", 1, "easetype", iTween.EaseType.linear));

		iTween.MoveTo(GameObject.Find ("soap"), iTween.Hash("x", 2.1, "time", 1, "easetype", iTween.EaseType.linear));

		GameObject.Find( "WaterDropSystem" ).renderer.sortingOrder = 5;	

		// Setting alpha to 0 hides each child sprite but leaves it active in the scene.
		for (int i = 0; i < GameObject.Find("DropWater").transform.childCount; i++) {
			GameObject.Find("DropWater").transform.GetChild(i).GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		}
		
		for(int i=0; i<GameObject.Find("SoapObject").transform.childCount; i++)
		{
			GameObject.Find("SoapObject").transform.GetChild(i).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		}

		AdsHandler.Instance.LogScreenGoogleAnalytic ("Bath Scene");
	}

	// Update is called once per frame
	void Update () {
		// On Android the back key arrives as Escape and loads the scene one build index lower, for
		// example index 3 to 2.
		if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape)) {
			Application.LoadLevel(Application.loadedLevel-1);
		}
	}
	/// <summary>
	/// Loads the scene one build index higher than the one running now.
	/// </summary>
	void NextScreenCall(){
		Application.LoadLevel(Application.loadedLevel +1);
	}
	}
