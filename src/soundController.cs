/*
 * Starts the Sound object's audio if idle, and keeps this object across scene loads.
 */
using UnityEngine;

public class soundController : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if(! GameObject.Find ("Sound").audio.isPlaying)
		{
			GameObject.Find ("Sound").audio.Play();
		}
		DontDestroyOnLoad(this.gameObject);
	}

}
