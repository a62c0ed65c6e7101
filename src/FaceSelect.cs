/*
 * Lets the UI give one of the player's batsmen a face. SelectPlayer stores which batsman is
 * chosen, and SelectFace then writes faceNumber into that batsman's PlayerStats.faceListIndex, so
 * SelectPlayer must be called first with a valid index.
 */
using UnityEngine;

public class FaceSelect : MonoBehaviour{
	// Assign the teamBatsmanList script in the Inspector Panel
	public TeamBatsmanList teamBatsmanList;

	// The currently selected player
	public int selectedPlayer;

	// Assign the faceList script in the Inspector Panel
	public FaceList faceList;

	// Set the currently selected player based on the supplied playerNumber
	public void SelectPlayer(int playerNumber){
		selectedPlayer = playerNumber;
	}

	// Set the faceListIndex of the selected player based on the supplied faceNumber
	public void SelectFace(int faceNumber){
		teamBatsmanList.teamBatsmanList[selectedPlayer].GetComponent<PlayerStats>().faceListIndex = faceNumber;
	}
}
