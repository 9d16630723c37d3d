/*
 * Draws Start and Exit buttons at half and two-thirds of screen height; Start loads scene 1, Exit
 * quits.
 */
using UnityEngine;

public class MenuScript : MonoBehaviour {
	public GUIStyle Startbutton;
	public GUIStyle Exitbutton;
	
	void OnGUI(){
		if(GUI.Button(new Rect(120, Screen.height/2, 200, 40), "Start", Startbutton))
		{
			Application.LoadLevel(1);}
		if(GUI.Button(new Rect(120, Screen.height/1.5f, 200, 40), "Exit", Exitbutton))
		{
			Application.Quit();}
			}
}
