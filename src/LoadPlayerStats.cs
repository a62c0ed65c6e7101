/*
 * Copies the saved custom team from PlayerPrefs onto the scene objects: the team name goes to the
 * TeamBatsmanList, and each of slots 0 to 10 gets a player name, batting ability and face index
 * written to the PlayerStats on that slot. Keys are one-based and two-digit, so slot i reads the
 * key ending in i + 1. A key that was never saved yields the PlayerPrefs default, an empty string
 * or 0. The ability keys are the same ones PermanentStatBoostSelector writes, so a saved boost
 * shows up on the next load.
 */
using UnityEngine;

public class LoadPlayerStats : MonoBehaviour
{
    /// <summary>
    /// Load custom team
    /// </summary>
    public TeamBatsmanList teamBatsmanList;

    /// <summary>
    /// Runs on every activation, not only the first. Any unsaved in-memory edits to these players
    /// are replaced by the stored values each time the object is shown.
    /// </summary>
    private void OnEnable()
    {
        LoadStats();
    }

    /// <summary>
    /// Public so the reload can also be triggered on demand. Each assignment looks up the
    /// components again rather than caching them.
    /// </summary>
    public void LoadStats()
    {
        //Import team name
        teamBatsmanList.GetComponent<TeamBatsmanList>().teamName = PlayerPrefs.GetString("Player Team Name");

        //Import player names
        teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[0].GetComponent<PlayerStats>().playerName = PlayerPrefs.GetString("Player Name 01");
        // Example: slot 1 reads "Player Name 02"; in every line here the key number is the slot
        // index plus one.
        teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[1].GetComponent<PlayerStats>().playerName = PlayerPrefs.GetString("Player Name 02");
        teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[2].GetComponent<PlayerStats>().playerName = PlayerPrefs.GetString("Player Name 03");
        teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[3].GetComponent<PlayerStats>().playerName = PlayerPrefs.GetString("Player Name 04");
        teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[4].GetComponent<PlayerStats>().playerName = PlayerPrefs.GetString("Player Name 05");
        teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[5].GetComponent<PlayerStats>().playerName = PlayerPrefs.GetString("Player Name 06");
        teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[6].GetComponent<PlayerStats>().playerName = PlayerPrefs.GetString("Player Name 07");
        teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[7].GetComponent<PlayerStats>().playerName = PlayerPrefs.GetString("Player Name 08");
        teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[8].GetComponent<PlayerStats>().playerName = PlayerPrefs.GetString("Player Name 09");
        teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[9].GetComponent<PlayerStats>().playerName = PlayerPrefs.GetString("Player Name 10");
        // Slot 10 is the last one read, so entries past index 10 keep whatever values they already
        // had.
        teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[10].GetComponent<PlayerStats>().playerName = PlayerPrefs.GetString("Player Name 11");

        //Import player batting ability
        teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[0].GetComponent<PlayerStats>().playerBattingAbility = PlayerPrefs.GetInt("Player Ability 01");
        // Abilities are taken as stored, with no clamping here. In this code the 0 to 100 limit is
        // applied only when PermanentStatBoostSelector saves them, and an unsaved key gives 0.
        teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[1].GetComponent<PlayerStats>().playerBattingAbility = PlayerPrefs.GetInt("Player Ability 02");
        teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[2].GetComponent<PlayerStats>().playerBattingAbility = PlayerPrefs.GetInt("Player Ability 03");
        teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[3].GetComponent<PlayerStats>().playerBattingAbility = PlayerPrefs.GetInt("Player Ability 04");
        teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[4].GetComponent<PlayerStats>().playerBattingAbility = PlayerPrefs.GetInt("Player Ability 05");
        teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[5].GetComponent<PlayerStats>().playerBattingAbility = PlayerPrefs.GetInt("Player Ability 06");
        teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[6].GetComponent<PlayerStats>().playerBattingAbility = PlayerPrefs.GetInt("Player Ability 07");
        teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[7].GetComponent<PlayerStats>().playerBattingAbility = PlayerPrefs.GetInt("Player Ability 08");
        teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[8].GetComponent<PlayerStats>().playerBattingAbility = PlayerPrefs.GetInt("Player Ability 09");
        teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[9].GetComponent<PlayerStats>().playerBattingAbility = PlayerPrefs.GetInt("Player Ability 10");
        teamBatsmanList.GetComponent<TeamBatsmanList>().teamBatsmanList[10].GetComponent<PlayerStats>().playerBattingAbility = PlayerPrefs.GetInt("Player Ability 11");

        // Face indices are read without a range check, and an unsaved key gives index 0.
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
    }
}
