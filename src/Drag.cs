using UnityEngine;
using System;
/// <summary>
/// One component serves every draggable item, and each handler picks its behavior by the
/// GameObject's name ("soap", "shawer", "towel", "OilDrop", "lotionDrop", "baby-Powder",
/// "baby-feeder"), so renaming an object in the scene silently disables its step.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour {
	private	Vector3	screenPoint;
	private	Vector3	offset;
	bool lotionActive;
	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;
	void OnMouseDown() {
		// Keeps the gap between the grab point and the object's origin, so the object does not
		// jump to the cursor when dragging starts.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));	
		// Enable particle system when user drag soap object//
		if(gameObject.transform.name=="soap"){
			GameObject.Find("SoapBubbleA").particleSystem.Play();
		}
		if(gameObject.transform.name=="shawer"){
			GameObject.Find("WaterDropSystem").particleSystem.Play();
		}
		if(gameObject.transform.name=="baby-Powder"){
			GameObject.Find("powderSystem").particleSystem.Play();
		}
		// The cursor stays hidden for the whole drag and is shown again in OnMouseUp, or when a
		// step finishes and its Drag is destroyed, since OnMouseUp then never runs.
		Screen.showCursor=false;
		if (ActionDownEvent != null)
		{
			ActionDownEvent();
		}
	}
		/// <summary>
		/// The oil and lotion Drag components are destroyed when these flags are set, so this fade
		/// runs from Drag components still alive on other items.
		/// </summary>
		void Update(){
		if(GameManager.Instance.b_IsDropActive){
			Debug.Log("oil drop is active work ");
		// At 0.005 per frame the mask goes from alpha 1 to 0 in 200 frames, about 3.3 seconds at
		// 60 fps.
		GameObject.Find("OilMask").GetComponent<tk2dSprite>().color=new Color (1,1,1,GameObject.Find("OilMask").GetComponent<tk2dSprite>().color.a-0.005f);
			if(GameObject.Find("OilMask").GetComponent<tk2dSprite>().color.a<=0){
				// The flag is cleared before lotionCalling so the next item is brought in only
				// once.
				GameManager.Instance.b_IsDropActive=false;
				// calling lotion method//
				lotionCalling();
			// GameObject.Find skips inactive objects, so any lookup of "OilDrop" after this line
			// returns null.
			GameObject.Find("OilDrop").SetActive(false);
				Debug.Log("oil drop is active false");
			}
		}
		else if(GameManager.Instance.b_IsLotionDropActive){
			Debug.Log("oil drop is active work ");
			// changeing alph value when drop is fill//
			GameObject.Find("lotionMask").GetComponent<tk2dSprite>().color=new Color (1,1,1,GameObject.Find("lotionMask").GetComponent<tk2dSprite>().color.a-0.005f);
			if(GameObject.Find("lotionMask").GetComponent<tk2dSprite>().color.a<=0){
				GameManager.Instance.b_IsLotionDropActive=false;
				// calling powder method//
				powderCalling();
				// remove lotion drop object from screen//
				GameObject.Find("lotionDrop").SetActive(false);
				Debug.Log("lotion is active false");
			}
		}
	}
	void OnMouseDrag() {	
		// calculate point of object aboe the screen//
		Vector3 currentScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 currentPosition = Camera.main.ScreenToWorldPoint(currentScreenPoint) + offset;
		// draging object startup//
		transform.position = currentPosition;
		if (ActionMoveEvent != null) {
			ActionMoveEvent ();
		}
		if(gameObject.transform.name=="soap"){
			//collision detection between soap and bathtub collided when true//
				if(gameObject.transform.position.x <1){
					if(gameObject.transform.position.x >-2){
						if(gameObject.transform.position.y <2){
							if(gameObject.transform.position.y >-0.57f){
								if(GameManager.Instance.b_IsSoapCompleted==false){
									if(GameObject.Find("SoapSound").audio.isPlaying==false){
										GameObject.Find("SoapSound").audio.Play();
									}

									// Alpha rises 0.02 per drag frame, so about 50 frames inside
									// the box fill the bubbles; the "buble" child's alpha is the
									// reference for every child.
									if(GameObject.Find("SoapObject").transform.FindChild("buble").GetComponent<tk2dSprite>().color.a<1){
										// loop statement to change sprite alpha value //
										for(int i=0;i<GameObject.Find("SoapObject").transform.childCount;i++){
										GameObject.Find("SoapObject").transform.GetChild(i).GetComponent<tk2dSprite>().color=new Color(1,1,1,GameObject.Find("buble").GetComponent<tk2dSprite>().color.a+0.02f);
										}
									}
									else{
										// The completed flag is set before Destroy, and Destroy
										// takes effect at the end of the frame, so the rest of
										// this branch still runs and dragging stops afterwards.
										GameManager.Instance.b_IsSoapCompleted=true;
										Screen.showCursor=true;
										Destroy(gameObject.GetComponent<Drag>());
										// Same rest position as OnMouseUp uses for the soap.
										transform.position=new Vector2(2.2f,-3.5f);
										GameObject.Find("SoapBubbleA").particleSystem.Stop();
										GameObject.Find("SoapSound").audio.Stop();
										// enable particle system when level compe //
										GameObject.Find("whiteStarParticale").particleSystem.Play();
										GameObject.Find("CompSound").audio.Play();
										// calling shower //
										ShowerCalling();

									}
								}
							}
						}
					}
				}
			}
		else if(gameObject.transform.name=="shawer"){
			// dragable condition //
			if(gameObject.transform.position.x <1.47f){
					if(gameObject.transform.position.x >-3){
						if(gameObject.transform.position.y <0.88f){
							if(gameObject.transform.position.y >-2){
								if(GameManager.Instance.b_IsShowerCompleted==false){
									// enable soun when collide //
									if(GameObject.Find("shawarSound").audio.isPlaying==false){
										GameObject.Find("shawarSound").audio.Play();
									}
									// checking order number //
									Debug.Log("water drop system sorting order");
									// algorithem to calculation of water drop alph value //
									if(GameObject.Find("SoapObject").transform.FindChild("buble").GetComponent<tk2dSprite>().color.a>0){
										
										// resize alpha value of different sprite in soap object 
										for(int i=0;i<GameObject.Find("SoapObject").transform.childCount;i++){
											GameObject.Find("SoapObject").transform.GetChild(i).GetComponent<tk2dSprite>().color=new Color(1,1,1,GameObject.Find("buble").GetComponent<tk2dSprite>().color.a-0.02f);
										}
										// increase drop alpha value//
										for(int i=0;i<GameObject.Find("DropWater").transform.childCount;i++){
											GameObject.Find("DropWater").transform.GetChild(i).GetComponent<tk2dSprite>().color=new Color(1,1,1,GameObject.Find("drop").GetComponent<tk2dSprite>().color.a+0.02f);
										}
									}
									else{
										GameManager.Instance.b_IsShowerCompleted=true;
										Screen.showCursor=true;
										Destroy(gameObject.GetComponent<Drag>());
										// disable shaower particle system//
										GameObject.Find("WaterDropSystem").particleSystem.Stop();
										// enable particle system when level compe //
										GameObject.Find("whiteStarParticale").particleSystem.Play();
										GameObject.Find("CompSound").audio.Play();
										// calling towel //
										TowelCalling();
									}
								}
							}
						}
					}
				}
		}
		else if(gameObject.transform.name=="towel"){
			Debug.Log("towel is select");
			if(gameObject.transform.position.x <2){
					if(gameObject.transform.position.x >-2){
						if(gameObject.transform.position.y <2){
							if(gameObject.transform.position.y >-2){
								if(GameManager.Instance.b_IsTowelCompleted==false){
									Debug.Log("water drop system sorting order");
									// wipe on alph of drop//
									if(GameObject.Find("DropWater").transform.FindChild("drop").GetComponent<tk2dSprite>().color.a>0){
										
										// wipe off alph of drop//
										for(int i=0;i<GameObject.Find("DropWater").transform.childCount;i++){
											GameObject.Find("DropWater").transform.GetChild(i).GetComponent<tk2dSprite>().color=new Color(1,1,1,GameObject.Find("drop").GetComponent<tk2dSprite>().color.a-0.02f);
										}
									}
									else{
										GameManager.Instance.b_IsTowelCompleted=true;
										Screen.showCursor=true;
										Destroy(gameObject.GetComponent<Drag>());
										// enable particle system when level compe //
										GameObject.Find("whiteStarParticale").particleSystem.Play();
										GameObject.Find("CompSound").audio.Play();
										// calling towel back //
										TowelBack();
										
									}
								}
							}
						}
					}
				}
		}
		else if(gameObject.transform.name=="OilDrop"){
			Debug.Log("oilDrop is selected");
			if(gameObject.transform.position.x <2){
				if(gameObject.transform.position.x >-2){
					if(gameObject.transform.position.y <2){
						if(gameObject.transform.position.y >-2){
							if(GameManager.Instance.b_IsOilCompleted==false){
								// enable sound when oil is fill the bottle //
								if(GameObject.Find("LiquidSound").audio.isPlaying==false){
									GameObject.Find("LiquidSound").audio.Play();
								}
								// sprite alph value increament in oil drop//
								if(GameObject.Find("OilMask").GetComponent<tk2dSprite>().color.a<1){
									// sprite increament increment //
									GameObject.Find("OilMask").GetComponent<tk2dSprite>().color=new Color (1,1,1,GameObject.Find("OilMask").GetComponent<tk2dSprite>().color.a+0.02f);
									// decrease drop sprite alpha value//
									GameObject.Find("OilDrop").GetComponent<tk2dSprite>().color=new Color(1,1,1,GameObject.Find("OilDrop").GetComponent<tk2dSprite>().color.a-0.01f);
								}
								// otherwise mean oil has fill in oil drop object //
								else{
									// call in update for changeing aplha value of sprite //
									GameManager.Instance.b_IsDropActive=true;
									// mark oil completed//
									GameManager.Instance.b_IsOilCompleted=true;
									// script destroyed //
									Screen.showCursor=true;
									Destroy(gameObject.GetComponent<Drag>());
									// white star calling for intigration of scene complete//
									GameObject.Find("whiteStarParticale").particleSystem.Play();
									GameObject.Find("LiquidSound").audio.Stop();
									GameObject.Find("CompSound").audio.Play();
								}
							}
						}
					}
				}
			}
		}
		else if(gameObject.transform.name=="lotionDrop"){
			Debug.Log("oilDrop is selected");
			if(gameObject.transform.position.x <2){
				if(gameObject.transform.position.x >-2){
					if(gameObject.transform.position.y <2){
						if(gameObject.transform.position.y >-2){
							if(GameManager.Instance.b_IsLotionCompleted==false){
								// sprite alph value increament in lotion drop//
								if(GameObject.Find("lotionMask").GetComponent<tk2dSprite>().color.a<1){
									// sprite increament increment //
									GameObject.Find("lotionMask").GetComponent<tk2dSprite>().color=new Color (1,1,1,GameObject.Find("lotionMask").GetComponent<tk2dSprite>().color.a+0.02f);
									// decrease drop sprite alpha value//
									GameObject.Find("lotionDrop").GetComponent<tk2dSprite>().color=new Color(1,1,1,GameObject.Find("lotionDrop").GetComponent<tk2dSprite>().color.a-0.01f);
								}
								// otherwise mean lotion has fill in lotion drop object //
								else{
									// call in update for changeing aplha value of sprite //
									GameManager.Instance.b_IsLotionDropActive=true;
									// mark lotion completed//
									GameManager.Instance.b_IsLotionCompleted=true;
									// script destroyed //
									Screen.showCursor=true;
									Destroy(gameObject.GetComponent<Drag>());
									// white star calling for intigration of scene complete//
									GameObject.Find("whiteStarParticale").particleSystem.Play();
									GameObject.Find("LiquidSound").audio.Stop();
									GameObject.Find("CompSound").audio.Play();
								}
							}
						}
					}
				}
			}
		}
		else if(gameObject.transform.name=="baby-Powder"){
			Debug.Log("powder is selected");
			// when powder container touch the baby body//
			if(gameObject.transform.position.x <2){
				if(gameObject.transform.position.x >-5){
					if(gameObject.transform.position.y <2){
						if(gameObject.transform.position.y >-2){
							if(GameManager.Instance.b_IsPowderCompleted==false){
								// enable sound when powder fall on the baby body //
								if(GameObject.Find("powdersound").audio.isPlaying==false){
									GameObject.Find("powdersound").audio.Play();
								}
								// powder object rotate to 100 degree//
								iTween.RotateTo(GameObject.Find("baby-Powder"),new Vector3(0,0,100f),1);
								// checking alpha value of powder, incremented by 0.009//
								if(GameManager.Instance.f_PowderAlpha<1){
									// powder sprite is dropping on body//
									GameManager.Instance.f_PowderAlpha+=0.009f;
								}
								else{
									// powder bottle palce back//
									GameManager.Instance.b_IsPowderCompleted=true;
									// enable white star//
									GameObject.Find("whiteStarParticale").particleSystem.Play();
									GameObject.Find("powderSystem").particleSystem.Stop();
									GameObject.Find("powdersound").audio.Stop();
									GameObject.Find("CompSound").audio.Play();
									// default rotationof powder//
									iTween.RotateTo(GameObject.Find("baby-Powder"),new Vector3(0,0,0),1);
									// The Drag is not destroyed here because iTween calls
									// HandbackPowder on this object by name when the move ends;
									// the completed flag keeps this branch from rerunning
									// meanwhile.
									iTween.MoveTo(GameObject.Find("baby-Powder"),iTween.Hash("x",2.1,"y",-1.8,"easetype",iTween.EaseType.linear,"time",1,"onComplete","HandbackPowder","onCompletetarget",gameObject));

								
								}
							}
						}
					}
				}
			}
		}
		else if(gameObject.transform.name=="baby-feeder"){
			// calslise with feeder//
			if(gameObject.transform.position.x <1){
				if(gameObject.transform.position.x >-1){
					if(gameObject.transform.position.y <1){
						if(gameObject.transform.position.y >-1){
							// feeder object is collide to give to baby//
							GameObject.Find("baby-feeder").transform.position=new Vector2(0.079f,-0.97f);
							// change sprite with animation//
							GameObject.Find("baby-feeder").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("baby-feeder").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("feeder"));
							// calling care function //
							GameObject.Find("CareScene").GetComponent<Care>().StartFeeding();
							// destroy drag script//
							Screen.showCursor=true;
							Destroy(gameObject.GetComponent<Drag>());
							if(GameObject.Find("MilkSound").audio.isPlaying==false){
								// enable audio when baby drink milk//
								GameObject.Find("MilkSound").audio.Play();
							}
						}
					}
				}
			}
		}
	}
	
	void OnMouseUp() {
		Screen.showCursor=true;
		if (ActionUpEvent != null)
		{
			ActionUpEvent();
		}
		if(gameObject.transform.name=="soap"){
			// The soap always returns to its rest spot on release, finished or not.
			transform.position=new Vector2(2.2f,-3.5f);
			// disable particle on soap mouse up //
			GameObject.Find("SoapBubbleA").particleSystem.Stop();
			GameObject.Find("SoapSound").audio.Stop();
		}
		else if(gameObject.transform.name=="shawer"){
			// shaower mouse up after the completed the water bubal //
			if(GameObject.Find("SoapObject").transform.FindChild("buble").GetComponent<tk2dSprite>().color.a<=0){
				// setting up of alpha value to 2 for exid//
				GameManager.Instance.bubleColor=2;
				GameObject.Find("WaterDropSystem").particleSystem.Stop();
			}
		
		}
		else if(gameObject.transform.name=="baby-feeder"){
			
		}
		else if(gameObject.transform.name=="baby-Powder"){
			GameObject.Find("powderSystem").particleSystem.Stop();
		}
	}
	void ShowerCalling(){
		// Hand and soap slide off to x=5 over 1 second; the shower's 1 second delay brings it in
		// after they have left.
		iTween.MoveTo(GameObject.Find("hand"),iTween.Hash("x",5,"time",1,"easetype",iTween.EaseType.easeInOutElastic));
		iTween.MoveTo(GameObject.Find("soap"),iTween.Hash("x",5,"time",1,"easetype",iTween.EaseType.easeInOutElastic));
		iTween.MoveTo(GameObject.Find("shawer"),iTween.Hash("x",-3.7f,"time",1,"easetype",iTween.EaseType.linear,"delay",1));
	}
	
	void TowelCalling(){
		// The towel enters after the shower has left, using the same 1 second delay.
		iTween.MoveTo(GameObject.Find("shawer"),iTween.Hash("x",-9,"time",1,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("towel"),iTween.Hash("x",-2.1,"time",1,"easetype",iTween.EaseType.linear,"delay",1));
		
	}
	void TowelBack(){
		// NextButtonCall is invoked by name when the towel finishes moving.
		iTween.MoveTo(GameObject.Find("towel"),iTween.Hash("x",-6,"time",1,"easetype",iTween.EaseType.easeInOutElastic,"onComplete","NextButtonCall","onCompletetarget",gameObject));
		Debug.Log("Towel back is ready ");
		if(GameObject.Find("LevelComplete").audio.isPlaying==false){
			GameObject.Find("LevelComplete").audio.Play();	}
		iTween.MoveTo(GameObject.Find("NextArrow"),iTween.Hash("x",2.5f,"time",1,"easetype",iTween.EaseType.easeInOutElastic));
		
	}
	void NextButtonCall(){
	}

	void lotionCalling(){
		// Lotion bottle and hand arrive together after a 1 second delay, once the oil mask has
		// faded.
		iTween.MoveTo(GameObject.Find("baby-lotion"),iTween.Hash("x",2.1,"time",0.5f,"delay",1,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("hand"),iTween.Hash("x",2.1,"time",0.5f,"delay",1,"easetype",iTween.EaseType.linear));

	}
	void lotionDrop(){
		// When this move ends iTween calls lotionDropBottle by name, so both method names must
		// stay as they are.
		iTween.MoveTo(GameObject.Find("baby-lotion"),iTween.Hash("x",1,"y",3,"easetype",iTween.EaseType.linear,"time",1,"onComplete","lotionDropBottle","onCompletetarget",gameObject));
	}
	void lotionDropBottle(){
		iTween.RotateTo(GameObject.Find("baby-lotion"),new Vector3(0,0,100f),1);
		GameObject.Find("Particle System").particleSystem.Play();
	}
	void powderCalling(){
		// Called when the lotion fade ends; brings powder and hand in the same way as the lotion.
		iTween.MoveTo(GameObject.Find("baby-Powder"),iTween.Hash("x",2.1,"time",0.5f,"delay",1,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("hand"),iTween.Hash("x",2.1,"time",0.5f,"delay",1,"easetype",iTween.EaseType.linear));
	}
	void babyFeederCalling(){
		iTween.MoveTo(GameObject.Find("baby-feeder"),iTween.Hash("x",2.1,"time",1,"delay",1,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("hand"),iTween.Hash("x",2.1,"time",1,"delay",1,"easetype",iTween.EaseType.linear));
	}
	void HandbackPowder(){
		// Runs after the powder returns to its rest spot, then clears hand and powder away and
		// brings in the feeder.
		Destroy(gameObject.GetComponent<Drag>());
		iTween.MoveTo(GameObject.Find("hand"),iTween.Hash("x",5,"time",1,"easetype",iTween.EaseType.easeInOutBack));
		iTween.MoveTo(GameObject.Find("baby-Powder"),iTween.Hash("x",5,"time",1,"easetype",iTween.EaseType.easeInOutBack));
		babyFeederCalling();
	}
}
