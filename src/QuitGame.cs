/*
 * Closes the application when the main menu calls Quit.
 */
using UnityEngine;

public class QuitGame : MonoBehaviour{
	// This function is called when the game is quit from the Main Menu
	public void Quit (){
		// Quit the application
		Application.Quit();
	}
}
