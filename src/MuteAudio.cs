/*
 * Keeps the global audio pause state and the mute button's label in step with a saved preference.
 * OnEnable restores the state from PlayerPrefs, where a key that was never saved reads as 1 and so
 * counts as playing. Mute flips AudioListener.pause, relabels the button from the old audioPlaying
 * value and then saves the new value as 1 or 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class MuteAudio : MonoBehaviour{
	// Assign the Audio Button Text in the Inspector Panel
	public Text audioButtonText;

	// Holds whether the audio is currently playing
	public bool audioPlaying = true;

	// Decide the state of the audio booleon and text string for the button when the options scene loads
	void OnEnable(){
		//Gets the Player Prefs state to ascertain the audio state after the last game session
		audioPlaying = PlayerPrefs.GetInt("Audio Playing", 1) == 0 ? false : true;

		// Set the button text and the audio state from the saved players prefs state
		if(audioPlaying){
			audioButtonText.text = "Audio: On";
			// AudioListener.pause pauses the scene's audio globally, so this one flag mutes the
			// whole game rather than a single source.
			AudioListener.pause = false;
		}else{
			audioButtonText.text = "Audio: Off";
			AudioListener.pause = true;
		}
	}

	// This function is activated by pressing the mute button
	public void Mute(){
		// If audio is currently paused
		if(AudioListener.pause){
			// Unpause the audio
			AudioListener.pause = false;
		}else{ // If the audio is currently playing
			// Pause the audio
			AudioListener.pause = true;
		}

		// Set the appropriate text label for the mute button
		audioButtonText.text = audioPlaying ? "Audio: Off" : "Audio: On";

		// Set the inverse boolean for the state of the button in the next press
		audioPlaying = audioPlaying ? false : true;

		// Save the player prefs state of audio playing
		PlayerPrefs.SetInt("Audio Playing", audioPlaying ? 1 : 0);
	}
}
