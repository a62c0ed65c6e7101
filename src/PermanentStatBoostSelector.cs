/*
 * Each time the object is enabled, one boost event is picked at random from eventList and its
 * statBoostValue is added to every player's batting ability. The first eleven abilities are then
 * clamped to 0 to 100 and saved under the same PlayerPrefs keys LoadPlayerStats reads, and the
 * event's image and description are shown. Every enable rolls and applies a new boost, so enabling
 * the object twice stacks two boosts.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PermanentStatBoostSelector : MonoBehaviour
{
    /// <summary>
    /// Team to boost. The clamp and save steps address indices 0 to 10 directly, so it needs at
    /// least 11 players with PlayerStats.
    /// </summary>
    public TeamBatsmanList teamBatsmanList;

    //List of Stat Boost events to apply
    public GameObject[] eventList;
    //Number of random stat event
    public int randomEventNumber;
    //Display of stat event image
    public Image displayBoostImage;
    //Event description
    public Text displayEventText;

    private void OnEnable()
    {
        //Assign random number for stat boost form array of events
        randomEventNumber = Random.Range(0, eventList.Length);
        //Apply stat boost to players
        ApplyPermanentStatBoost();
        //Display stat boost image
        displayBoostImage.sprite = eventList[randomEventNumber].GetComponent<PermanentStatBoostEvent>().statBoostImage;
        //Display stat boost description
        displayEventText.text = eventList[randomEventNumber].GetComponent<PermanentStatBoostEvent>().statDescription;
    }

    /// <summary>
    /// Must run after randomEventNumber is set, because it reads the chosen event by that index.
    /// The display lines in OnEnable reuse the same index, so the shown event matches the applied
    /// one.
    /// </summary>
    void ApplyPermanentStatBoost()
    {
        //Index through all team members and adjust stats using the permanent stat boost event attached to the PermanentStatBoostSelector
        for (int i = 0; i < teamBatsmanList.teamBatsmanList.Length; i++)
        {
            // The same value is added to every entry, including any past index 10; those are
            // boosted but neither clamped nor saved. A negative statBoostValue lowers abilities.
            teamBatsmanList.teamBatsmanList[i].GetComponent<PlayerStats>().playerBattingAbility += eventList[randomEventNumber].GetComponent<PermanentStatBoostEvent>().statBoostValue;
        }

        //Clamp batting ability of all players between 0 and 100
        teamBatsmanList.teamBatsmanList[0].GetComponent<PlayerStats>().playerBattingAbility = Mathf.Clamp(teamBatsmanList.teamBatsmanList[0].GetComponent<PlayerStats>().playerBattingAbility,0,100);
        // Example: ability 95 with a +10 boost becomes 105 and is clamped to 100. Ability 3 with a
        // -5 boost becomes -2 and is clamped to 0.
        teamBatsmanList.teamBatsmanList[1].GetComponent<PlayerStats>().playerBattingAbility = Mathf.Clamp(teamBatsmanList.teamBatsmanList[1].GetComponent<PlayerStats>().playerBattingAbility,0,100);
        teamBatsmanList.teamBatsmanList[2].GetComponent<PlayerStats>().playerBattingAbility = Mathf.Clamp(teamBatsmanList.teamBatsmanList[2].GetComponent<PlayerStats>().playerBattingAbility,0,100);
        teamBatsmanList.teamBatsmanList[3].GetComponent<PlayerStats>().playerBattingAbility = Mathf.Clamp(teamBatsmanList.teamBatsmanList[3].GetComponent<PlayerStats>().playerBattingAbility,0,100);
        teamBatsmanList.teamBatsmanList[4].GetComponent<PlayerStats>().playerBattingAbility = Mathf.Clamp(teamBatsmanList.teamBatsmanList[4].GetComponent<PlayerStats>().playerBattingAbility,0,100);
        teamBatsmanList.teamBatsmanList[5].GetComponent<PlayerStats>().playerBattingAbility = Mathf.Clamp(teamBatsmanList.teamBatsmanList[5].GetComponent<PlayerStats>().playerBattingAbility,0,100);
        teamBatsmanList.teamBatsmanList[6].GetComponent<PlayerStats>().playerBattingAbility = Mathf.Clamp(teamBatsmanList.teamBatsmanList[6].GetComponent<PlayerStats>().playerBattingAbility,0,100);
        teamBatsmanList.teamBatsmanList[7].GetComponent<PlayerStats>().playerBattingAbility = Mathf.Clamp(teamBatsmanList.teamBatsmanList[7].GetComponent<PlayerStats>().playerBattingAbility,0,100);
        teamBatsmanList.teamBatsmanList[8].GetComponent<PlayerStats>().playerBattingAbility = Mathf.Clamp(teamBatsmanList.teamBatsmanList[8].GetComponent<PlayerStats>().playerBattingAbility,0,100);
        teamBatsmanList.teamBatsmanList[9].GetComponent<PlayerStats>().playerBattingAbility = Mathf.Clamp(teamBatsmanList.teamBatsmanList[9].GetComponent<PlayerStats>().playerBattingAbility,0,100);
        teamBatsmanList.teamBatsmanList[10].GetComponent<PlayerStats>().playerBattingAbility = Mathf.Clamp(teamBatsmanList.teamBatsmanList[10].GetComponent<PlayerStats>().playerBattingAbility,0,100);

        //Save stat display visuals
        PlayerPrefs.SetInt("Player Ability 01", teamBatsmanList.teamBatsmanList[0].GetComponent<PlayerStats>().playerBattingAbility);
        // Saving happens after clamping, so stored abilities stay within 0 to 100 and
        // LoadPlayerStats reloads the boosted values. Slot i is written to key number i + 1.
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
    }
}
