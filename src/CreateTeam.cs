/*
 * Runs a team-setup screen. On enable it copies the team name and all eleven player names from the
 * shared TeamBatsmanList into the input fields, then shows each player's face sprite. Finishing an
 * edit in any field calls LockInput, which refills every empty field from the names still held on
 * the team list, so a cleared field falls back to its earlier value. SaveAllNames writes the field
 * text, each player's batting ability and each face index to PlayerPrefs under numbered keys,
 * which EditNames reads back when it is enabled.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public class CreateTeam : MonoBehaviour
{
	public InputField teamNameField; //Field for team name
	public InputField[] playerNameFields; //Field for player names
    public Image[] playerAbilityImages; //Image for displaying player ability images that correspond to batting stats
    public Sprite[] levelImages; //Images corresponding to player ability as determined by batting score
    public Image[] playerFaceButtons; //Image that displays the button sprites
	/// <summary>
	/// Holds the eleven player objects; each entry must carry a PlayerStats component, which every
	/// method here reads through index i.
	/// </summary>
	public TeamBatsmanList teamBatsmanList; //Populated by TestBatsmanNames

	public FaceList faceList;

    //Initialise
    public void OnEnable()
    {
		// The eleven listeners are added one by one, so playerNameFields needs at least eleven
		// entries or this throws on enable. Each delegate passes its own field, but LockInput
		// checks every field anyway.
		teamNameField.onEndEdit.AddListener(delegate { LockInput(teamNameField); }); //Add listener to input field
		playerNameFields[0].onEndEdit.AddListener(delegate { LockInput(playerNameFields[0]); }); //Add listener to input field
		playerNameFields[1].onEndEdit.AddListener(delegate { LockInput(playerNameFields[1]); }); //Add listener to input field
		playerNameFields[2].onEndEdit.AddListener(delegate { LockInput(playerNameFields[2]); }); //Add listener to input field
		playerNameFields[3].onEndEdit.AddListener(delegate { LockInput(playerNameFields[3]); }); //Add listener to input field
		playerNameFields[4].onEndEdit.AddListener(delegate { LockInput(playerNameFields[4]); }); //Add listener to input field
		playerNameFields[5].onEndEdit.AddListener(delegate { LockInput(playerNameFields[5]); }); //Add listener to input field
		playerNameFields[6].onEndEdit.AddListener(delegate { LockInput(playerNameFields[6]); }); //Add listener to input field
		playerNameFields[7].onEndEdit.AddListener(delegate { LockInput(playerNameFields[7]); }); //Add listener to input field
		playerNameFields[8].onEndEdit.AddListener(delegate { LockInput(playerNameFields[8]); }); //Add listener to input field
		playerNameFields[9].onEndEdit.AddListener(delegate { LockInput(playerNameFields[9]); }); //Add listener to input field
		playerNameFields[10].onEndEdit.AddListener(delegate { LockInput(playerNameFields[10]); }); //Add listener to input field
		// The team list is only read here and never written, so it stays the fallback source that
		// LockInput restores from.
		teamNameField.text = teamBatsmanList.GetComponent<TeamBatsmanList>().teamName;
		// Field i is matched to batsman i, so the team list needs at least as many entries as
		// there are name fields.
		for (int i = 0; i < playerNameFields.Length; i++)
		{
			playerNameFields[i].text = teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[i].GetComponent<PlayerStats>().playerName;
		}
        // Runs after the names are filled. It sets only the button sprites and does not depend on
        // the text.
        GetPlayerFaces();
    }

    //Removes the listeners added in OnEnable, so they are not added twice
    public void OnDisable()
    {
		// RemoveAllListeners clears only listeners added at runtime, so the AddListener calls in
		// OnEnable do not pile up over repeated enable and disable cycles.
		teamNameField.onEndEdit.RemoveAllListeners();
		for (int i = 0; i < playerNameFields.Length; i++)
		{
			playerNameFields[i].onEndEdit.RemoveAllListeners();
		}
    }

    //Used to listen for input
	void LockInput(InputField input)
	{
		// Compares against string.Empty, so a name made only of spaces is kept as typed.
		if (teamNameField.text == string.Empty)
		{
			teamNameField.text = teamBatsmanList.GetComponent<TeamBatsmanList>().teamName; 
		}
		// Scans every name field, not only the one just edited. For example, if fields 2 and 5 are
		// both empty, ending any edit restores both from batsmen 2 and 5.
		for (int i = 0; i < playerNameFields.Length; i++)
		{
			if (playerNameFields[i].text == string.Empty)
			{
				playerNameFields[i].text = teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[i].GetComponent<PlayerStats>().playerName;
			}
		}
	}

    //Update the face buttons
	public void GetPlayerFaces()
	{
		// Bounded by the number of face buttons. Button i shows the face of batsman i.
		for (int i = 0; i < playerFaceButtons.Length; i++)
		{
			// The sprite comes from the player's own FaceList, indexed by that player's
			// faceListIndex. An index outside that list throws here.
			playerFaceButtons[i].sprite = teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[i].GetComponent<PlayerStats>().faceList.faceList[teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[i].GetComponent<PlayerStats>().faceListIndex];
		}
	}

    //Saves all names to PlayerPrefs
	public void SaveAllNames()
	{
		// These key strings must match exactly the ones EditNames reads. For example, the name in
		// field 0 is stored as "Player Name 01", so the key number is the array index plus one.
		PlayerPrefs.SetString("Player Team Name", teamNameField.text);
        PlayerPrefs.SetString("Player Name 01", playerNameFields[0].text);
        PlayerPrefs.SetString("Player Name 02", playerNameFields[1].text);
        PlayerPrefs.SetString("Player Name 03", playerNameFields[2].text);
        PlayerPrefs.SetString("Player Name 04", playerNameFields[3].text);
        PlayerPrefs.SetString("Player Name 05", playerNameFields[4].text);
        PlayerPrefs.SetString("Player Name 06", playerNameFields[5].text);
        PlayerPrefs.SetString("Player Name 07", playerNameFields[6].text);
        PlayerPrefs.SetString("Player Name 08", playerNameFields[7].text);
        PlayerPrefs.SetString("Player Name 09", playerNameFields[8].text);
        PlayerPrefs.SetString("Player Name 10", playerNameFields[9].text);
        PlayerPrefs.SetString("Player Name 11", playerNameFields[10].text);
        // Ability is taken from the team list, not from the screen, so it stores whatever value
        // the player objects hold when this runs.
        PlayerPrefs.SetInt("Player Ability 01", teamBatsmanList.teamBatsmanList[0].GetComponent<PlayerStats>().playerBattingAbility);
        PlayerPrefs.SetInt("Player Ability 02", teamBatsmanList.teamBatsmanList[1].GetComponent<PlayerStats>().playerBattingAbility);
        PlayerPrefs.SetInt("Player Ability 03", teamBatsmanList.teamBatsmanList[2].GetComponent<PlayerStats>().playerBattingAbility);
        PlayerPrefs.SetInt("Player Ability 04", teamBatsmanList.teamBatsmanList[3].GetComponent<PlayerStats>().playerBattingAbility);
        PlayerPrefs.SetInt("Player Ability 05", teamBatsmanList.teamBatsmanList[4].GetComponent<PlayerStats>().playerBattingAbility);
        PlayerPrefs.SetInt("Player Ability 06", teamBatsmanList.teamBatsmanList[5].GetComponent<PlayerStats>().playerBattingAbility);
        PlayerPrefs.SetInt("Player Ability 07", teamBatsmanList.teamBatsmanList[6].GetComponent<PlayerStats>().playerBattingAbility);
        PlayerPrefs.SetInt("Player Ability 08", teamBatsmanList.teamBatsmanList[7].GetComponent<PlayerStats>().playerBattingAbility);
        PlayerPrefs.SetInt("Player Ability 09", teamBatsmanList.teamBatsmanList[8].GetComponent<PlayerStats>().playerBattingAbility);
        PlayerPrefs.SetInt("Player Ability 10", teamBatsmanList.teamBatsmanList[9].GetComponent<PlayerStats>().playerBattingAbility);
        PlayerPrefs.SetInt("Player Ability 11", teamBatsmanList.teamBatsmanList[10].GetComponent<PlayerStats>().playerBattingAbility);
        // Face indices are saved as they are on the player objects, so any face picked elsewhere
        // before saving is kept.
        PlayerPrefs.SetInt("Player Face 01", teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[0].GetComponent<PlayerStats>().faceListIndex);
        PlayerPrefs.SetInt("Player Face 02", teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[1].GetComponent<PlayerStats>().faceListIndex);
        PlayerPrefs.SetInt("Player Face 03", teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[2].GetComponent<PlayerStats>().faceListIndex);
        PlayerPrefs.SetInt("Player Face 04", teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[3].GetComponent<PlayerStats>().faceListIndex);
        PlayerPrefs.SetInt("Player Face 05", teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[4].GetComponent<PlayerStats>().faceListIndex);
        PlayerPrefs.SetInt("Player Face 06", teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[5].GetComponent<PlayerStats>().faceListIndex);
        PlayerPrefs.SetInt("Player Face 07", teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[6].GetComponent<PlayerStats>().faceListIndex);
        PlayerPrefs.SetInt("Player Face 08", teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[7].GetComponent<PlayerStats>().faceListIndex);
        PlayerPrefs.SetInt("Player Face 09", teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[8].GetComponent<PlayerStats>().faceListIndex);
        PlayerPrefs.SetInt("Player Face 10", teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[9].GetComponent<PlayerStats>().faceListIndex);
        PlayerPrefs.SetInt("Player Face 11", teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[10].GetComponent<PlayerStats>().faceListIndex);
    }
}
