/*
 * Swings the object about its z axis: it starts at -rotationValue, then iTween ping-pongs it
 * linearly to rotationValue every `time` seconds.
 */
using UnityEngine;

public class ButtonRotation : MonoBehaviour {

	public float rotationValue = -20f;
	public float time = .5f;
	
	void Start () {
		gameObject.transform.Rotate(new Vector3(0,0,-rotationValue));
		iTween.RotateTo(gameObject, iTween.Hash("z",rotationValue,"time",time, "looptype", iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
	}
	
	void Update () {
	
	}
}
