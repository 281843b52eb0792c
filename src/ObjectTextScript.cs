/*
 * Makes a tappable scene object react when its tag matches TagName: it sets the main camera's
 * CheckPOPUPValidity.actionName, writes the name into a label, calls RunMusic, and sets this
 * object's animator flag or starts a LeanTween move. Two seconds later EmptyTextValue clears the
 * label and resets the flag. A move goes 0.8 units away from initialPosition and then tweens back.
 * isAnimating, initialPosition and the stored tween descriptors stop repeated taps from drifting
 * the object. At start-up, AnimateObjects plays every animator flag once when the camera's
 * IsAnimate is set, and StopAnimation turns them off 2.5 s later.
 */
using UnityEngine;
using System;
using System.Reflection;
using System.ComponentModel;
using UnityEngine.UI;

public class ObjectTextScript : MonoBehaviour {
	/// <summary>
	/// Must equal this object's tag for OnDown to act, and it picks the switch case and the label
	/// text.
	/// </summary>
	public string TagName;

	public Text guiText;
	private Vector3 initialPosition;
	/// <summary>
	/// Created here rather than fetched, and only used to call RunMusic on each matching tap.
	/// </summary>
	private textMusicScript text = new textMusicScript ();
	private bool isAnimating;
	/// <summary>
	/// descUp holds the outbound tween from MoveUp or MoveDown and descDown holds the return tween,
	/// so Animate can reset them; descDown goes back to null when its return finishes.
	/// </summary>
	private LTDescr descUp, descDown;
	Animator animator;
	// Use this for initialization
	void Start () 
	{
				guiText.text = string.Empty;
				animator = GetComponent <Animator> ();
				// The 0.1 s delay runs the intro animation one step after Start, not inside it.
				Invoke ("AnimateObjects",0.1f);
	}

	// Update is called once per frame
	void Update () {

	}
	public void OnDown()
	{
		Debug.Log ("OnDown ::::");
		// Every return tween targets this position, so it is captured only on a tap that finds the
		// object at rest; a tap during a move keeps it.
		if (!isAnimating)
			initialPosition = gameObject.transform.position;
		// This runs before the tag check, so every tap sets "popup", even one that does nothing
		// else.
		GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<CheckPOPUPValidity> ().actionName = "popup";
		if (gameObject.tag == TagName) {
			switch (TagName) {
			case "Airplane":
				animator.SetBool ("Fly",true);
				guiText.text = TagName;
				// Puts the label 50 units above its parent's origin, in the parent's local space.
				guiText.rectTransform.localPosition = new Vector3 (0f, 50f, 0f);
				text.RunMusic ();

				MoveLeft ();	

				break;
			case "Basket ball":
				animator.SetBool ("BasketGo",true);
				guiText.text = TagName;
				guiText.rectTransform.localPosition = new Vector3 (0f, 50f, 0f);
				text.RunMusic ();
				break;
			case "Beach ball":
				animator.SetBool ("BeachGo",true);
				guiText.text = TagName;
				guiText.rectTransform.localPosition = new Vector3 (0f, 50f, 0f);
				text.RunMusic ();
				Animate ();
				break;
			case "Football":
				animator.SetBool ("FootballGo",true);
				guiText.text = TagName;
				guiText.rectTransform.localPosition = new Vector3 (0f, 50f, 0f);
				text.RunMusic ();
				MoveRight ();
				break;

			case "Airbaloon":
				guiText.text = TagName;
				guiText.rectTransform.localPosition = new Vector3 (0f, 50f, 0f);
				text.RunMusic ();
				MoveDown ();
				break;
			case "Kite":
				animator.SetBool ("KiteGo",true);
				guiText.text = TagName;
				guiText.rectTransform.localPosition = new Vector3 (0f, 50f, 0f);
				text.RunMusic ();
				break;
			case "Street Light":
				animator.SetBool ("StreetGlow",true);
				guiText.text = TagName;
				guiText.rectTransform.localPosition = new Vector3 (0f, 50f, 0f);
				text.RunMusic ();
				break;
			case "Bicycle":
				guiText.text = TagName;
				guiText.rectTransform.localPosition = new Vector3 (0f, 50f, 0f);
				text.RunMusic ();
				break;
			case "Duck":
				animator.SetBool ("DuckGo",true);
				guiText.text = TagName;
				guiText.rectTransform.localPosition = new Vector3 (0f, 50f, 0f);
				text.RunMusic ();
				break;
		
			case "Icecream Cart":
				guiText.text = TagName;
				guiText.rectTransform.localPosition = new Vector3 (0f, 50f, 0f);
				text.RunMusic ();
				break;

			case "Teddy Bear":
				animator.SetBool ("TeddyGo",true);
				guiText.text = TagName;
				guiText.rectTransform.localPosition = new Vector3 (0f, 50f, 0f);
				text.RunMusic ();
				break;
			case "Slide":
				animator.SetBool ("Slide",true);
				guiText.text = TagName;
				guiText.rectTransform.localPosition = new Vector3 (0f, 50f, 0f);
				text.RunMusic ();
				break;
			case "Bench":
				guiText.text = TagName;
				guiText.rectTransform.localPosition = new Vector3 (0f, 50f, 0f);
				text.RunMusic ();
				break;
			}


			// Clears the label and resets the animator flag 2 s after a matching tap.
			Invoke("EmptyTextValue",2f);
		}
	}
	/// <summary>
	/// Worked example: with initialPosition.y = 2 the object rises to 2.8 in 0.3 s, then the
	/// completion callback starts the 1 s bounce back to 2.
	/// </summary>
	void MoveUp()
	{
		float currentY = initialPosition.y;
		isAnimating = true;
		descUp = LeanTween.moveY (GameObject.FindGameObjectWithTag (this.tag), (currentY + 0.8f), 0.3f);
		
		descUp.setOnComplete( (object c)=>{
			MoveYToGetIntoPosition();
		});
	}

	void MoveDown()
	{
		float currentY = initialPosition.y;
		isAnimating = true;
		// Targets initialPosition minus 0.8, not the current y, so a repeat tap cannot push the
		// object further down; the descriptor goes into descUp so Animate can reset it.
		descUp = LeanTween.moveY (GameObject.FindGameObjectWithTag (this.tag), (currentY - 0.8f), 0.3f);
	
		if(gameObject.tag == "Airbaloon")
		{
			descUp.setOnComplete((object c) => {
				MoveYToGetIntoPositionForAirBaloon();
			});
		}
		else
		{
			descUp.setOnComplete ((object c) => {
				MoveYToGetIntoPosition ();
			});
		}
	}
	void MoveYToGetIntoPositionForAirBaloon()
	{
		// The balloon's return waits 0.1 s and has no bounce ease, unlike the other returns.
		descDown = LeanTween.moveY (gameObject, initialPosition.y, 1f).setDelay(0.1f);
		descDown.setOnComplete ((object c) => {
			isAnimating = false;
			descDown = null;
		});
	}
	void MoveYToGetIntoPosition()
	{
		// Only the y axis is tweened back, with a bounce at the end; clearing isAnimating lets the
		// next resting tap record a fresh initialPosition.
		descDown = LeanTween.moveY (gameObject, initialPosition.y, 1f).setEase (LeanTweenType.easeOutBounce);
		descDown.setOnComplete ((object c) => {
			isAnimating = false;
			descDown = null;
		});
	}
	
	void MoveRight()
	{
		float currentX = initialPosition.x;
		isAnimating = true;
		// Goes 0.8 units right in 0.3 s, then MoveXToGetIntoPosition brings x back over 1 s.
		LeanTween.moveX (GameObject.FindGameObjectWithTag (this.tag), (currentX + 0.8f), 0.3f).setOnComplete( (object c) => {
		    
		    MoveXToGetIntoPosition ();
		});
	}
	void MoveXToGetIntoPosition()
	{
		// After MoveLeft's diagonal path, which shifts both axes, a kite has to be restored in
		// full, so it tweens all of initialPosition; other objects only need x back.
		if(gameObject.tag == "Kite")
		{
				LeanTween.move (gameObject, initialPosition, 1f).setOnComplete ((object c) => {
				isAnimating = false;
			
			});
		}
		else
		{
				LeanTween.moveX (gameObject, initialPosition.x, 1f).setOnComplete ((object c) => {
				isAnimating = false;
				
			});
		}

	}
	
	void MoveLeft()
	{
		float currentX = initialPosition.x;
		float currentY = initialPosition.y;
		isAnimating = true;
		if (gameObject.tag == "Kite") 
		{
			// Kite path: initialPosition (1, 1) goes to (0.2, 0.2) over 1.2 s, with z set to 0.
			LeanTween.move (GameObject.FindGameObjectWithTag (this.tag), new Vector3(currentX - 0.8f , currentY - 0.8f,0f), 1.2f).setOnComplete ((object c) => {
				MoveXToGetIntoPosition ();
			});
		} 
		else 
		{
			LeanTween.moveX (GameObject.FindGameObjectWithTag (this.tag), (currentX - 0.8f), 1.2f).setOnComplete ((object c) => {
				MoveXToGetIntoPosition ();
			});
		}
	}
	public void Animate()
	{
		// A tap during a move stops the stored tweens and snaps the object back to
		// initialPosition, so the new rise starts from rest instead of adding to an offset.
		if (isAnimating) {
			
			if (descUp != null) {
				descUp.reset ();
			}
			if (descDown != null) {
				descDown.reset ();
			}
			gameObject.transform.position = initialPosition;
			isAnimating = false;
		}
		MoveUp ();
	}
		
	public void EmptyTextValue()
	{
				guiText.text = string.Empty;
				// "popup1" replaces the "popup" set by OnDown once the label has cleared.
				GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<CheckPOPUPValidity> ().actionName = "popup1";

				// Only tags whose case set an animator flag appear here; Airbaloon, Bicycle,
				// Icecream Cart and Bench set none.
				if (TagName == "Airplane") {
					animator.SetBool ("Fly",false);
			
				}
				else if(TagName == "Basket ball")
				{
					animator.SetBool ("BasketGo",false);
				
				}
				else if(TagName == "Kite")
				{
					animator.SetBool ("KiteGo",false);
			
				}
				else if(TagName == "Street Light")
				{
					animator.SetBool ("StreetGlow",false);
			
				}
				else if(TagName == "Duck")
				{
					animator.SetBool ("DuckGo",false);
				
				}
				else if(TagName == "Teddy Bear")
				{
					animator.SetBool ("TeddyGo",false);
			
				}
				else if(TagName == "Slide")
				{
					animator.SetBool ("Slide",false);
			
				}
				else if(TagName == "Football")
				{
					animator.SetBool ("FootballGo",false);
			
				}
				else if(TagName=="Beach ball")
				{
					animator.SetBool ("BeachGo",false);
				}

		}

		/// <summary>
		/// Looks up the enum member's field by its ToString name and returns the text of its first
		/// DescriptionAttribute, or the member name if it has none. So value must be a single named
		/// member of its enum.
		/// </summary>
		public static string GetEnumDescription(Enum value)
		{
			FieldInfo fi = value.GetType().GetField(value.ToString());
			
			DescriptionAttribute[] attributes = (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), false);
			
			if (attributes != null && attributes.Length > 0)
				return attributes[0].Description;
			else
				return value.ToString();
		}
		public void AnimateObjects()
		{
				// The intro plays only while the camera's CheckPOPUPValidity.IsAnimate is true;
				// either way StopAnimation is scheduled.
				if(GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<CheckPOPUPValidity> ().IsAnimate)
				{
						animator.SetBool ("Fly", true);
						animator.SetBool ("BasketGo", true);
						animator.SetBool ("KiteGo", true);
						animator.SetBool ("StreetGlow", true);
						animator.SetBool ("DuckGo", true);
						animator.SetBool ("TeddyGo", true);
						animator.SetBool ("Slide", true);
						animator.SetBool ("FootballGo", true);
						animator.SetBool ("BeachGo", true);
				}
				
				Invoke("StopAnimation",2.5f);
		}

		public void StopAnimation()
		{
				// Clearing the shared IsAnimate flag makes later AnimateObjects calls, on any
				// object that reads this camera component, skip the intro.
				GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<CheckPOPUPValidity> ().IsAnimate=false;
				if (!GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<CheckPOPUPValidity> ().IsAnimate) 
				{
						animator.SetBool ("Fly", false);
						animator.SetBool ("BasketGo", false);
						animator.SetBool ("KiteGo", false);
						animator.SetBool ("StreetGlow", false);
						animator.SetBool ("DuckGo", false);
						animator.SetBool ("TeddyGo", false);
						animator.SetBool ("Slide", false);
						animator.SetBool ("FootballGo", false);
						animator.SetBool ("BeachGo", false);
				}
		}
			
}
