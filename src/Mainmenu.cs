/*
 * Tweens the menu's title, side images and three buttons into place when the scene starts, and on
 * Android shows the exit dialog when the back key, read as Escape, is pressed. GameManager's
 * b_ExitDialogEnable flag is shared with ExitGame: set true here, it blocks every menu button
 * click until ExitGame's No button clears it.
 */
using UnityEngine;

public class Mainmenu : MonoBehaviour {
	void Start () {
		GameObject.Find("Soap Bubbles").renderer.sortingOrder = 2;
		 //tween rules to the every texture elements
		iTween.MoveTo(GameObject.Find("titleName"),iTween.Hash("y",3.5f,"Time",1,"easetype", iTween.EaseType.easeInOutBounce));
		iTween.MoveTo(GameObject.Find("rightImage"),iTween.Hash("x",2.2f,"Time",1,"easetype",iTween.EaseType.easeInOutBounce));
		iTween.MoveTo(GameObject.Find("leftImage"),iTween.Hash("x",-2.1f,"Time",1,"easetype",iTween.EaseType.easeInOutBounce));
		// The button tweens wait 1.5, 1.75 and 2 seconds, so they start after the one-second title
		// and image tweens and arrive one after another.
		iTween.MoveTo(GameObject.Find("Play") ,iTween.Hash("y",-1.5f,"Time",2,"easetype",iTween.EaseType.easeOutElastic,"delay",1.5f ));
		iTween.MoveTo(GameObject.Find("feedback") ,iTween.Hash("y",-2.7f,"Time",2,"easetype",iTween.EaseType.easeOutElastic, "delay",1.75f ));
		iTween.MoveTo(GameObject.Find("moreFun") ,iTween.Hash("y",-3.7f,"Time",2,"easetype",iTween.EaseType.easeOutElastic, "delay",2f ));
		
		AdsHandler.Instance.LogScreenGoogleAnalytic("Main Menu Scene");
	}
	
	void Update () 
	{	// Show exit dialog when back button is pressed
		if(Application.platform == RuntimePlatform.Android)
		{  
			// GetKeyDown is true only on the frame the key goes down, so a held key starts the
			// dialog tween once.
			if(Input.GetKeyDown(KeyCode.Escape))
			{		
				GameManager.Instance.b_ExitDialogEnable = true;
				iTween.MoveTo(GameObject.Find("ExitDialog"),iTween.Hash("x",0.0f,"Time",0.5f,"easetype", iTween.EaseType.easeOutElastic));
			}
		}
	}
	
	 
	
	/// <summary>
	/// Button 1 loads scene index 1, while 2 and 3 open web pages; any other number does nothing.
	/// </summary>
	void OnButtonClick (int button)
	{
		if(GameManager.Instance.b_ExitDialogEnable == false)
		{
			switch ( button )
			{
				
			case 1:
				Application.LoadLevel(1);
				break;
			case 2:
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.newborn.baby.care");
				Debug.Log("Feed back");
					break;	
			case 3:
				Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");		
					break;
			}
		}
	}
	
}
