/*
 * Labels each opponent button with its team number and name, unlocks the team after any team
 * flagged as beaten, then makes each button clickable only when its team is unlocked. Buttons and
 * computerTeam entries pair by index, so computerTeam needs at least as many entries as
 * menuButtons.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuUnlocks : MonoBehaviour
{
    public Button[] menuButtons;
    public TeamList teamList;

    private void OnEnable()
    {
        for (int i = 0; i < menuButtons.Length; i++)
        {
            // Label example: teamUINumber 3 and teamName Lions give "3. Lions".
            menuButtons[i].GetComponentInChildren<Text>().text = teamList.computerTeam[i].GetComponent<ImportTeamData>().teamUINumber + ". " + teamList.computerTeam[i].GetComponent<ImportTeamData>().teamName;
        }

        UnlockTeams();
    }

    void UnlockTeams()
    {
        for(int i = 0; i < menuButtons.Length; i++)
        {
            //The last team has no following team to unlock
            if (i != menuButtons.Length - 1)
            {
                //Unlock team if most recent team has been beaten
                if (teamList.computerTeam[i].GetComponent<TeamBatsmanList>().teamBeaten == true)
                {
                    // Unlocks are only set true here, never cleared. The order matters:
                    // UnlockTeams must finish before LockButtons reads the flags.
                    teamList.computerTeam[i + 1].GetComponent<TeamBatsmanList>().teamUnlocked = true;
                }
            }
        }

        LockButtons();
    }

    void LockButtons()
    {
        //Lock/Deactive team buttons if team is deactivated 
        for(int i = 0; i < menuButtons.Length; i++)
        {
            if (teamList.computerTeam[i].GetComponent<TeamBatsmanList>().teamUnlocked == false)
            {
                menuButtons[i].interactable = false;
            }
            else
            {
                menuButtons[i].interactable = true;
            }
        }
    }
}
