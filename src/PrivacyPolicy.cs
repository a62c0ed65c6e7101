/*
 * Opens the privacy policy web page in the device's browser when the link is clicked.
 */
using UnityEngine;

public class PrivacyPolicy : MonoBehaviour{
	// This Function is activated when the link is clicked
	public void OpenURL(){
		// The webpage link that opens
		Application.OpenURL("http://studio.example/privacy-policy-village-cricket");
	}
}
