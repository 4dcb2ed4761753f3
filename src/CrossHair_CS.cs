/*
 * Draws the crosshair texture near screen centre on each OnGUI pass while the static IsTriggered
 * flag, set in Start, is true.
 */
using UnityEngine;

public class CrossHair_CS : MonoBehaviour {

	public Texture2D CroosHairTexture;

	public static bool IsTriggered = false;

	// Use this for initialization
	void Start () {
		IsTriggered = true;
		
	}
	private void OnGUI()
	{
		if(IsTriggered==true)
			GUI.Label(new Rect(Screen.width*0.475F,Screen.height*0.45F,Screen.width*4.5F,Screen.height*0.1F),CroosHairTexture);
	}
}
