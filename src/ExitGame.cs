/*
 * Quits the app, or clears the exit-dialog flag and slides its object to x -10.
 */
using UnityEngine;

public class ExitGame : MonoBehaviour {
	void YesBtn () {
		Application.Quit();
	}
	
	void NoBtn()
	{
		GameManager.Instance.b_ExitDialogEnable = false;
		iTween.MoveTo(this.gameObject,iTween.Hash("x",-10.0f,"Time",0.5f,"easetype", iTween.EaseType.easeInElastic));
	}
}
