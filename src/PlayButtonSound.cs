/*
 * Plays the assigned button click AudioSource from the private playButtonSound method.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayButtonSound : MonoBehaviour{
	// Assign the AudioClick sound in the Inspector Panel
	public AudioSource buttonSound;

	// Play the button Sound from here
	void playButtonSound(){
		buttonSound.Play();
	}
}
