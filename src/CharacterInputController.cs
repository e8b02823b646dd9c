/*
 * Reads a two-axis movement input each frame, from the cross-platform virtual controls when the
 * "Mobile" preference is the string "True" and from Unity's input axes otherwise, and publishes it
 * through static fields. The last direction with any non-zero axis is kept, then copied into the
 * instance's custom fields.
 */
using UnityEngine;
using UnitySampleAssets.CrossPlatformInput;

public class CharacterInputController : MonoBehaviour {


	public static float inputX;
	public static float inputY;
	public float customInputX;
	public static bool curInputX;
	public static bool curInputY;
	public float customInputY = 1;
	public static float lastInputX;
	/// <summary>
	/// Starts as (0, 1), so a direction exists before any input; it is overwritten only when an
	/// axis is non-zero, so releasing input keeps the last direction.
	/// </summary>
	public static float lastInputY = 1;

	public static string orientation;
	public static string lastOriantation;

	private void Update() {
		if (PlayerPrefs.GetString ("Mobile") == "True") {
			MobileInput ();
		} else {
			PCInput ();
		}

		customInputX = lastInputX;
		customInputY = lastInputY;
	}

	private void MobileInput() {
		if (CrossPlatformInputManager.GetAxis ("Vertical") > 0 || CrossPlatformInputManager.GetAxis ("Vertical") < 0) {
			inputY = CrossPlatformInputManager.GetAxis ("Vertical");
			curInputY = true;
			Debug.Log (CrossPlatformInputManager.GetAxis ("Vertical"));
		} else {
			inputY = 0;
			curInputY = false;
		}
		if(CrossPlatformInputManager.GetAxis("Horizontal") > 0 || CrossPlatformInputManager.GetAxis("Horizontal") < 0)
		{
			inputX = CrossPlatformInputManager.GetAxis ("Horizontal");
			curInputX = true;
			Debug.Log(CrossPlatformInputManager.GetAxis("Horizontal"));
		} else
		{
			inputX = 0;
			curInputX = false;
		}

		if (curInputX == true || curInputY == true) {
			lastInputX = inputX;
			lastInputY = inputY;
		}
	}

	private void PCInput() {
		// The raw axis decides whether input is held, so a smoothed value still easing back after
		// release is forced to zero.
		if (Input.GetAxisRaw ("Vertical") > 0 || Input.GetAxisRaw ("Vertical") < 0) {
			inputY = Input.GetAxis ("Vertical");
			curInputY = true;
			Debug.Log (Input.GetAxis ("Vertical"));
		} else {
			inputY = 0;
			curInputY = false;
		}
		if(Input.GetAxisRaw("Horizontal") > 0 || Input.GetAxisRaw("Horizontal") < 0)
		{
			inputX = Input.GetAxis ("Horizontal");
			curInputX = true;
			Debug.Log(Input.GetAxis("Horizontal"));
		} else
		{
			inputX = 0;
			curInputX = false;
		}

		if (curInputX == true || curInputY == true) {
			lastInputX = inputX;
			lastInputY = inputY;
		}
	}

}
