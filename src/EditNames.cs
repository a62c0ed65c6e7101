/*
 * Runs an edit-team screen that first loads the saved team. On enable it copies the team name,
 * player names and face indices from PlayerPrefs onto the shared TeamBatsmanList, then fills the
 * input fields from that list, shows each player's face and draws an ability badge from each
 * batting score. LockInput refills any field left empty from the values just loaded. SaveAllNames
 * writes the names and face indices back under the same keys CreateTeam uses, but it does not save
 * ability.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public class EditNames : MonoBehaviour
{
    public InputField teamNameField; //Field for team name
    public InputField[] playerNameFields; //Field for player names
    public Image[] playerAbilityImages; //Image for displaying player ability images that correspond to batting stats
    public Sprite[] levelImages; //Images corresponding to player ability as determined by batting score
    public Image[] playerFaceButtons; //Image that displays the button sprites
    public TeamBatsmanList teamBatsmanList; //Populated by TestBatsmanNames

    //Initialise
    public void OnEnable()
    {
		// The team list is overwritten from storage before the fields are filled, because the
		// fields, the faces and the LockInput fallback all read from the list.
		// PlayerPrefs.GetString returns an empty string for a missing key, so with no save the
		// stored name becomes empty.
		teamBatsmanList.GetComponent<TeamBatsmanList>().teamName = PlayerPrefs.GetString("Player Team Name");
        teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[0].GetComponent<PlayerStats>().playerName = PlayerPrefs.GetString("Player Name 01");
        teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[1].GetComponent<PlayerStats>().playerName = PlayerPrefs.GetString("Player Name 02");
        teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[2].GetComponent<PlayerStats>().playerName = PlayerPrefs.GetString("Player Name 03");
        teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[3].GetComponent<PlayerStats>().playerName = PlayerPrefs.GetString("Player Name 04");
        teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[4].GetComponent<PlayerStats>().playerName = PlayerPrefs.GetString("Player Name 05");
        teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[5].GetComponent<PlayerStats>().playerName = PlayerPrefs.GetString("Player Name 06");
        teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[6].GetComponent<PlayerStats>().playerName = PlayerPrefs.GetString("Player Name 07");
        teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[7].GetComponent<PlayerStats>().playerName = PlayerPrefs.GetString("Player Name 08");
        teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[8].GetComponent<PlayerStats>().playerName = PlayerPrefs.GetString("Player Name 09");
        teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[9].GetComponent<PlayerStats>().playerName = PlayerPrefs.GetString("Player Name 10");
        teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[10].GetComponent<PlayerStats>().playerName = PlayerPrefs.GetString("Player Name 11");
        // PlayerPrefs.GetInt returns 0 for a missing key, so with no save every player falls back
        // to the first face sprite.
        teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[0].GetComponent<PlayerStats>().faceListIndex = PlayerPrefs.GetInt("Player Face 01");
        teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[1].GetComponent<PlayerStats>().faceListIndex = PlayerPrefs.GetInt("Player Face 02");
        teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[2].GetComponent<PlayerStats>().faceListIndex = PlayerPrefs.GetInt("Player Face 03");
        teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[3].GetComponent<PlayerStats>().faceListIndex = PlayerPrefs.GetInt("Player Face 04");
        teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[4].GetComponent<PlayerStats>().faceListIndex = PlayerPrefs.GetInt("Player Face 05");
        teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[5].GetComponent<PlayerStats>().faceListIndex = PlayerPrefs.GetInt("Player Face 06");
        teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[6].GetComponent<PlayerStats>().faceListIndex = PlayerPrefs.GetInt("Player Face 07");
        teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[7].GetComponent<PlayerStats>().faceListIndex = PlayerPrefs.GetInt("Player Face 08");
        teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[8].GetComponent<PlayerStats>().faceListIndex = PlayerPrefs.GetInt("Player Face 09");
        teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[9].GetComponent<PlayerStats>().faceListIndex = PlayerPrefs.GetInt("Player Face 10");
        teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[10].GetComponent<PlayerStats>().faceListIndex = PlayerPrefs.GetInt("Player Face 11");
        // Listeners are added after the stored values are loaded. An edit that ends from here on
        // can only restore values that match the saved data.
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
        // Field i shows batsman i, so the team list must have at least as many entries as
        // playerNameFields.
        teamNameField.text = teamBatsmanList.GetComponent<TeamBatsmanList>().teamName;
        for (int i = 0; i < playerNameFields.Length; i++)
        {
            playerNameFields[i].text = teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[i].GetComponent<PlayerStats>().playerName;
        }
        // Must follow the faceListIndex loads above, or the buttons would show the faces held
        // before the load.
        GetPlayerFaces();
        // Ability is not loaded here from the "Player Ability" keys, so the badges show the values
        // already on the player objects.
        ShowAbilityImages();
    }

    //Removes the listeners added in OnEnable, so they are not added twice
    public void OnDisable()
    {
        // Clears only the runtime listeners, so that enabling the screen again does not call
        // LockInput twice for each edit.
        teamNameField.onEndEdit.RemoveAllListeners();
        for (int i = 0; i < playerNameFields.Length; i++)
        {
            playerNameFields[i].onEndEdit.RemoveAllListeners();
        }
    }

    //Used to listen for input
    void LockInput(InputField input)
    {
        // Restores from the team list as loaded from PlayerPrefs, so clearing a field reverts it
        // to the last saved name, not to a default.
        if (teamNameField.text == string.Empty)
        {
            teamNameField.text = teamBatsmanList.GetComponent<TeamBatsmanList>().teamName;
        }
        // Checks all eleven fields on every end of edit, not just the one that changed.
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
		// The loop runs once per name field and sets the face button at the same index, so
		// playerFaceButtons needs at least that many entries.
		for (int i = 0; i < playerNameFields.Length; i++)
		{
			// Looks up the player's own FaceList with the index loaded from PlayerPrefs. A stored
			// index past the end of that list throws here.
			playerFaceButtons[i].sprite = teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[i].GetComponent<PlayerStats>().faceList.faceList[teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[i].GetComponent<PlayerStats>().faceListIndex];
		}
	}

    //Changes sprite to show player performance level
	void ShowAbilityImages()
	{
		// Badge i reflects batsman i. The score bands are 20 wide, and each band picks the next
		// levelImages entry.
		for (int i = 0; i < playerAbilityImages.Length; i++)
        {
			// Each band is checked with inclusive bounds. For example, an ability of 45 fails the
			// first two tests, passes 40 to 59, and shows levelImages[2].
			if (teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[i].GetComponent<PlayerStats>().playerBattingAbility >= 0 && teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[i].GetComponent<PlayerStats>().playerBattingAbility <= 19)
			{
				// Scores 0 to 19 get the lowest badge.
				playerAbilityImages[i].sprite = levelImages[0];
			} else if (teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[i].GetComponent<PlayerStats>().playerBattingAbility >= 20 && teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[i].GetComponent<PlayerStats>().playerBattingAbility <= 39)
            {
				// Scores 20 to 39.
				playerAbilityImages[i].sprite = levelImages[1];
            } else if (teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[i].GetComponent<PlayerStats>().playerBattingAbility >= 40 && teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[i].GetComponent<PlayerStats>().playerBattingAbility <= 59)
            {
				// Scores 40 to 59.
				playerAbilityImages[i].sprite = levelImages[2];
            } else if (teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[i].GetComponent<PlayerStats>().playerBattingAbility >= 60 && teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[i].GetComponent<PlayerStats>().playerBattingAbility <= 79)
            {
				// Scores 60 to 79.
				playerAbilityImages[i].sprite = levelImages[3];
            } else
            {
				// Reached by any score of 80 or above, and also by a negative score, since no
				// earlier band accepts it. For example, 100 and -5 both show levelImages[4].
				playerAbilityImages[i].sprite = levelImages[4];
            }
		}
	}

    //Saves all names to PlayerPrefs
    public void SaveAllNames()
    {
		// Saves what is in the fields, not what is on the team list. After a restore by LockInput,
		// the two are the same.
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
		// Face indices come from the player objects, so a face changed on them while this screen
		// is open is stored here.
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
