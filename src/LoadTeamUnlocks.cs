/*
 * Restores each computer team's beaten flag from PlayerPrefs whenever this object is enabled,
 * reading keys Team00Beaten to Team49Beaten into computerTeam entries 0 to 49 of the linked
 * TeamList. It mirrors SaveTeamUnlocks, which writes the same keys as 1 or 0, so the two key lists
 * must stay identical for a flag to survive. Only teamBeaten is set; teamUnlocked and the other
 * TeamBatsmanList fields are left as they are.
 */
using UnityEngine;

public class LoadTeamUnlocks : MonoBehaviour {

	/// <summary>
	/// Must hold at least 50 computer teams, each carrying a TeamBatsmanList, or the reads below
	/// throw part way and leave later teams unchanged.
	/// </summary>
	public TeamList teamList;
	
	void OnEnable()
	{
		// PlayerPrefs.GetInt returns 0 for a key that was never saved, so a fresh install reads
		// every team as not beaten.
		teamList.computerTeam[0].GetComponent<TeamBatsmanList>().teamBeaten = PlayerPrefs.GetInt("Team00Beaten") != 0;
		// Any non-zero stored value counts as beaten: 1 gives true, and so would 2 or -1.
		teamList.computerTeam[1].GetComponent<TeamBatsmanList>().teamBeaten = PlayerPrefs.GetInt("Team01Beaten") != 0;
		teamList.computerTeam[2].GetComponent<TeamBatsmanList>().teamBeaten = PlayerPrefs.GetInt("Team02Beaten") != 0;
		teamList.computerTeam[3].GetComponent<TeamBatsmanList>().teamBeaten = PlayerPrefs.GetInt("Team03Beaten") != 0;
		teamList.computerTeam[4].GetComponent<TeamBatsmanList>().teamBeaten = PlayerPrefs.GetInt("Team04Beaten") != 0;
		teamList.computerTeam[5].GetComponent<TeamBatsmanList>().teamBeaten = PlayerPrefs.GetInt("Team05Beaten") != 0;
		teamList.computerTeam[6].GetComponent<TeamBatsmanList>().teamBeaten = PlayerPrefs.GetInt("Team06Beaten") != 0;
		teamList.computerTeam[7].GetComponent<TeamBatsmanList>().teamBeaten = PlayerPrefs.GetInt("Team07Beaten") != 0;
		teamList.computerTeam[8].GetComponent<TeamBatsmanList>().teamBeaten = PlayerPrefs.GetInt("Team08Beaten") != 0;
		teamList.computerTeam[9].GetComponent<TeamBatsmanList>().teamBeaten = PlayerPrefs.GetInt("Team09Beaten") != 0;
		// Indices from 10 up use the plain two-digit number, matching the zero-padded keys of 0 to
		// 9 so each key has the same width.
		teamList.computerTeam[10].GetComponent<TeamBatsmanList>().teamBeaten = PlayerPrefs.GetInt("Team10Beaten") != 0;
		teamList.computerTeam[11].GetComponent<TeamBatsmanList>().teamBeaten = PlayerPrefs.GetInt("Team11Beaten") != 0;
		teamList.computerTeam[12].GetComponent<TeamBatsmanList>().teamBeaten = PlayerPrefs.GetInt("Team12Beaten") != 0;
		teamList.computerTeam[13].GetComponent<TeamBatsmanList>().teamBeaten = PlayerPrefs.GetInt("Team13Beaten") != 0;
		teamList.computerTeam[14].GetComponent<TeamBatsmanList>().teamBeaten = PlayerPrefs.GetInt("Team14Beaten") != 0;
		// Each read also calls GetComponent, looking up the TeamBatsmanList on that team object
		// every time this runs.
		teamList.computerTeam[15].GetComponent<TeamBatsmanList>().teamBeaten = PlayerPrefs.GetInt("Team15Beaten") != 0;
		teamList.computerTeam[16].GetComponent<TeamBatsmanList>().teamBeaten = PlayerPrefs.GetInt("Team16Beaten") != 0;
		teamList.computerTeam[17].GetComponent<TeamBatsmanList>().teamBeaten = PlayerPrefs.GetInt("Team17Beaten") != 0;
		teamList.computerTeam[18].GetComponent<TeamBatsmanList>().teamBeaten = PlayerPrefs.GetInt("Team18Beaten") != 0;
		teamList.computerTeam[19].GetComponent<TeamBatsmanList>().teamBeaten = PlayerPrefs.GetInt("Team19Beaten") != 0;
		// The key digits must equal the array index; a mismatch would load one team's result into
		// another.
		teamList.computerTeam[20].GetComponent<TeamBatsmanList>().teamBeaten = PlayerPrefs.GetInt("Team20Beaten") != 0;
		teamList.computerTeam[21].GetComponent<TeamBatsmanList>().teamBeaten = PlayerPrefs.GetInt("Team21Beaten") != 0;
		teamList.computerTeam[22].GetComponent<TeamBatsmanList>().teamBeaten = PlayerPrefs.GetInt("Team22Beaten") != 0;
		teamList.computerTeam[23].GetComponent<TeamBatsmanList>().teamBeaten = PlayerPrefs.GetInt("Team23Beaten") != 0;
		teamList.computerTeam[24].GetComponent<TeamBatsmanList>().teamBeaten = PlayerPrefs.GetInt("Team24Beaten") != 0;
		teamList.computerTeam[25].GetComponent<TeamBatsmanList>().teamBeaten = PlayerPrefs.GetInt("Team25Beaten") != 0;
		teamList.computerTeam[26].GetComponent<TeamBatsmanList>().teamBeaten = PlayerPrefs.GetInt("Team26Beaten") != 0;
		teamList.computerTeam[27].GetComponent<TeamBatsmanList>().teamBeaten = PlayerPrefs.GetInt("Team27Beaten") != 0;
		teamList.computerTeam[28].GetComponent<TeamBatsmanList>().teamBeaten = PlayerPrefs.GetInt("Team28Beaten") != 0;
		teamList.computerTeam[29].GetComponent<TeamBatsmanList>().teamBeaten = PlayerPrefs.GetInt("Team29Beaten") != 0;
		// Each line is independent, so the order of reads does not matter; values are copied once,
		// and later changes to PlayerPrefs are not picked up until the next enable.
		teamList.computerTeam[30].GetComponent<TeamBatsmanList>().teamBeaten = PlayerPrefs.GetInt("Team30Beaten") != 0;
		teamList.computerTeam[31].GetComponent<TeamBatsmanList>().teamBeaten = PlayerPrefs.GetInt("Team31Beaten") != 0;
		teamList.computerTeam[32].GetComponent<TeamBatsmanList>().teamBeaten = PlayerPrefs.GetInt("Team32Beaten") != 0;
		teamList.computerTeam[33].GetComponent<TeamBatsmanList>().teamBeaten = PlayerPrefs.GetInt("Team33Beaten") != 0;
		teamList.computerTeam[34].GetComponent<TeamBatsmanList>().teamBeaten = PlayerPrefs.GetInt("Team34Beaten") != 0;
		teamList.computerTeam[35].GetComponent<TeamBatsmanList>().teamBeaten = PlayerPrefs.GetInt("Team35Beaten") != 0;
		teamList.computerTeam[36].GetComponent<TeamBatsmanList>().teamBeaten = PlayerPrefs.GetInt("Team36Beaten") != 0;
		teamList.computerTeam[37].GetComponent<TeamBatsmanList>().teamBeaten = PlayerPrefs.GetInt("Team37Beaten") != 0;
		teamList.computerTeam[38].GetComponent<TeamBatsmanList>().teamBeaten = PlayerPrefs.GetInt("Team38Beaten") != 0;
		// Teams are addressed only by position, so reordering computerTeam in the TeamList moves
		// saved results to different teams.
		teamList.computerTeam[39].GetComponent<TeamBatsmanList>().teamBeaten = PlayerPrefs.GetInt("Team39Beaten") != 0;
		// Example: if SaveTeamUnlocks stored Team40Beaten as 1, the team at index 40 gets
		// teamBeaten true here.
		teamList.computerTeam[40].GetComponent<TeamBatsmanList>().teamBeaten = PlayerPrefs.GetInt("Team40Beaten") != 0;
		teamList.computerTeam[41].GetComponent<TeamBatsmanList>().teamBeaten = PlayerPrefs.GetInt("Team41Beaten") != 0;
		teamList.computerTeam[42].GetComponent<TeamBatsmanList>().teamBeaten = PlayerPrefs.GetInt("Team42Beaten") != 0;
		teamList.computerTeam[43].GetComponent<TeamBatsmanList>().teamBeaten = PlayerPrefs.GetInt("Team43Beaten") != 0;
		teamList.computerTeam[44].GetComponent<TeamBatsmanList>().teamBeaten = PlayerPrefs.GetInt("Team44Beaten") != 0;
		teamList.computerTeam[45].GetComponent<TeamBatsmanList>().teamBeaten = PlayerPrefs.GetInt("Team45Beaten") != 0;
		teamList.computerTeam[46].GetComponent<TeamBatsmanList>().teamBeaten = PlayerPrefs.GetInt("Team46Beaten") != 0;
		teamList.computerTeam[47].GetComponent<TeamBatsmanList>().teamBeaten = PlayerPrefs.GetInt("Team47Beaten") != 0;
		teamList.computerTeam[48].GetComponent<TeamBatsmanList>().teamBeaten = PlayerPrefs.GetInt("Team48Beaten") != 0;
		// Index 49 is the last read; any computerTeam entries beyond it keep whatever teamBeaten
		// they already had.
		teamList.computerTeam[49].GetComponent<TeamBatsmanList>().teamBeaten = PlayerPrefs.GetInt("Team49Beaten") != 0;
	}
}
