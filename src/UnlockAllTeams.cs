/*
 * Marks every computer team as both beaten and unlocked by setting these flags on each team's
 * TeamBatsmanList component.
 */
using UnityEngine;

public class UnlockAllTeams : MonoBehaviour
{
	public TeamList teamList; //Populated by TestTeamList

	public void UnlockTeams()
	{
		for (int i = 0; i < teamList.computerTeam.Length; i++)
		{
			teamList.computerTeam[i].GetComponent<TeamBatsmanList>().teamBeaten = true;
			teamList.computerTeam[i].GetComponent<TeamBatsmanList>().teamUnlocked = true;
		}
	}
}
