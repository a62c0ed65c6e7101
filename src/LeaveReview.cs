/*
 * Opens the game's store listing, using the application's package identifier as the id.
 */
using UnityEngine;

public class LeaveReview : MonoBehaviour{
	// This Function is activated from the Review Button
	public void GoToReview(){
		// The URL where the game can be reviewed
		Application.OpenURL("market://details?id="+Application.identifier);
	}
}
