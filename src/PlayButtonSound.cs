/*
 * Plays the assigned button click AudioSource from the public playButtonSound method, which the buttons call.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayButtonSound : MonoBehaviour{
	// Assign the AudioClick sound in the Inspector Panel
	public AudioSource buttonSound;

	// Play the button Sound from here
	public void playButtonSound(){
		buttonSound.Play();
	}
}
