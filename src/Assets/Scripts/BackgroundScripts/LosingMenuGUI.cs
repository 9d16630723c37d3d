/*
 * Draws Restart and Exit buttons at half and two-thirds of screen height; Restart loads scene 1,
 * Exit quits.
 */
using UnityEngine;

public class LosingMenuGUI : MonoBehaviour {
		public GUIStyle Restartbutton;
		public GUIStyle Exitbutton;

	
	void OnGUI(){
		if(GUI.Button(new Rect(120, Screen.height/2, 200, 40), "Restart", Restartbutton))
		{
			Application.LoadLevel(1);}
		if(GUI.Button(new Rect(120, Screen.height/1.5f, 200, 40), "Exit", Exitbutton))
		{
			Application.Quit();}
			}
}
