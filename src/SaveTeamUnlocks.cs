/*
 * Writes each computer team's beaten flag to PlayerPrefs whenever this object is enabled, storing
 * entries 0 to 49 of the linked TeamList under keys Team00Beaten to Team49Beaten. Each flag
 * becomes 1 for true and 0 for false, which LoadTeamUnlocks turns back into the same bool when it
 * reads the same keys. Only teamBeaten is stored, so teamUnlocked is not kept by this pair of
 * classes.
 */
using UnityEngine;

public class SaveTeamUnlocks : MonoBehaviour {

	/// <summary>
	/// Needs at least 50 entries, each with a TeamBatsmanList; a failure part way leaves the
	/// earlier keys written and the later ones holding their old values.
	/// </summary>
	public TeamList teamList;

	void OnEnable()
	{
		// Writing false as 0 matches the default GetInt gives for a missing key, so a team never
		// saved and a team saved as not beaten load the same way.
		PlayerPrefs.SetInt("Team00Beaten", teamList.computerTeam[0].GetComponent<TeamBatsmanList>().teamBeaten ? 1 : 0);
		// Keys overwrite earlier values, so enabling this object again replaces all fifty stored
		// flags with the current ones.
		PlayerPrefs.SetInt("Team01Beaten", teamList.computerTeam[1].GetComponent<TeamBatsmanList>().teamBeaten ? 1 : 0);
		PlayerPrefs.SetInt("Team02Beaten", teamList.computerTeam[2].GetComponent<TeamBatsmanList>().teamBeaten ? 1 : 0);
		PlayerPrefs.SetInt("Team03Beaten", teamList.computerTeam[3].GetComponent<TeamBatsmanList>().teamBeaten ? 1 : 0);
		PlayerPrefs.SetInt("Team04Beaten", teamList.computerTeam[4].GetComponent<TeamBatsmanList>().teamBeaten ? 1 : 0);
		PlayerPrefs.SetInt("Team05Beaten", teamList.computerTeam[5].GetComponent<TeamBatsmanList>().teamBeaten ? 1 : 0);
		PlayerPrefs.SetInt("Team06Beaten", teamList.computerTeam[6].GetComponent<TeamBatsmanList>().teamBeaten ? 1 : 0);
		PlayerPrefs.SetInt("Team07Beaten", teamList.computerTeam[7].GetComponent<TeamBatsmanList>().teamBeaten ? 1 : 0);
		PlayerPrefs.SetInt("Team08Beaten", teamList.computerTeam[8].GetComponent<TeamBatsmanList>().teamBeaten ? 1 : 0);
		// The zero-padded key for index 9 is Team09Beaten, and index 10 continues with
		// Team10Beaten, so every key has two digits.
		PlayerPrefs.SetInt("Team09Beaten", teamList.computerTeam[9].GetComponent<TeamBatsmanList>().teamBeaten ? 1 : 0);
		PlayerPrefs.SetInt("Team10Beaten", teamList.computerTeam[10].GetComponent<TeamBatsmanList>().teamBeaten ? 1 : 0);
		PlayerPrefs.SetInt("Team11Beaten", teamList.computerTeam[11].GetComponent<TeamBatsmanList>().teamBeaten ? 1 : 0);
		PlayerPrefs.SetInt("Team12Beaten", teamList.computerTeam[12].GetComponent<TeamBatsmanList>().teamBeaten ? 1 : 0);
		PlayerPrefs.SetInt("Team13Beaten", teamList.computerTeam[13].GetComponent<TeamBatsmanList>().teamBeaten ? 1 : 0);
		PlayerPrefs.SetInt("Team14Beaten", teamList.computerTeam[14].GetComponent<TeamBatsmanList>().teamBeaten ? 1 : 0);
		PlayerPrefs.SetInt("Team15Beaten", teamList.computerTeam[15].GetComponent<TeamBatsmanList>().teamBeaten ? 1 : 0);
		PlayerPrefs.SetInt("Team16Beaten", teamList.computerTeam[16].GetComponent<TeamBatsmanList>().teamBeaten ? 1 : 0);
		PlayerPrefs.SetInt("Team17Beaten", teamList.computerTeam[17].GetComponent<TeamBatsmanList>().teamBeaten ? 1 : 0);
		PlayerPrefs.SetInt("Team18Beaten", teamList.computerTeam[18].GetComponent<TeamBatsmanList>().teamBeaten ? 1 : 0);
		// Example: a beaten team at index 19 stores 1 under Team19Beaten, which LoadTeamUnlocks
		// reads back as true.
		PlayerPrefs.SetInt("Team19Beaten", teamList.computerTeam[19].GetComponent<TeamBatsmanList>().teamBeaten ? 1 : 0);
		PlayerPrefs.SetInt("Team20Beaten", teamList.computerTeam[20].GetComponent<TeamBatsmanList>().teamBeaten ? 1 : 0);
		PlayerPrefs.SetInt("Team21Beaten", teamList.computerTeam[21].GetComponent<TeamBatsmanList>().teamBeaten ? 1 : 0);
		PlayerPrefs.SetInt("Team22Beaten", teamList.computerTeam[22].GetComponent<TeamBatsmanList>().teamBeaten ? 1 : 0);
		PlayerPrefs.SetInt("Team23Beaten", teamList.computerTeam[23].GetComponent<TeamBatsmanList>().teamBeaten ? 1 : 0);
		PlayerPrefs.SetInt("Team24Beaten", teamList.computerTeam[24].GetComponent<TeamBatsmanList>().teamBeaten ? 1 : 0);
		PlayerPrefs.SetInt("Team25Beaten", teamList.computerTeam[25].GetComponent<TeamBatsmanList>().teamBeaten ? 1 : 0);
		PlayerPrefs.SetInt("Team26Beaten", teamList.computerTeam[26].GetComponent<TeamBatsmanList>().teamBeaten ? 1 : 0);
		PlayerPrefs.SetInt("Team27Beaten", teamList.computerTeam[27].GetComponent<TeamBatsmanList>().teamBeaten ? 1 : 0);
		PlayerPrefs.SetInt("Team28Beaten", teamList.computerTeam[28].GetComponent<TeamBatsmanList>().teamBeaten ? 1 : 0);
		// The key digits must equal the index on every line, as LoadTeamUnlocks pairs keys and
		// teams the same way.
		PlayerPrefs.SetInt("Team29Beaten", teamList.computerTeam[29].GetComponent<TeamBatsmanList>().teamBeaten ? 1 : 0);
		PlayerPrefs.SetInt("Team30Beaten", teamList.computerTeam[30].GetComponent<TeamBatsmanList>().teamBeaten ? 1 : 0);
		PlayerPrefs.SetInt("Team31Beaten", teamList.computerTeam[31].GetComponent<TeamBatsmanList>().teamBeaten ? 1 : 0);
		PlayerPrefs.SetInt("Team32Beaten", teamList.computerTeam[32].GetComponent<TeamBatsmanList>().teamBeaten ? 1 : 0);
		PlayerPrefs.SetInt("Team33Beaten", teamList.computerTeam[33].GetComponent<TeamBatsmanList>().teamBeaten ? 1 : 0);
		// Teams are saved by position, so the computerTeam order must be the same when saving and
		// when loading.
		PlayerPrefs.SetInt("Team34Beaten", teamList.computerTeam[34].GetComponent<TeamBatsmanList>().teamBeaten ? 1 : 0);
		PlayerPrefs.SetInt("Team35Beaten", teamList.computerTeam[35].GetComponent<TeamBatsmanList>().teamBeaten ? 1 : 0);
		PlayerPrefs.SetInt("Team36Beaten", teamList.computerTeam[36].GetComponent<TeamBatsmanList>().teamBeaten ? 1 : 0);
		PlayerPrefs.SetInt("Team37Beaten", teamList.computerTeam[37].GetComponent<TeamBatsmanList>().teamBeaten ? 1 : 0);
		PlayerPrefs.SetInt("Team38Beaten", teamList.computerTeam[38].GetComponent<TeamBatsmanList>().teamBeaten ? 1 : 0);
		// SetInt changes the preferences held in memory; Unity writes them to storage on a normal
		// quit or when PlayerPrefs.Save is called.
		PlayerPrefs.SetInt("Team39Beaten", teamList.computerTeam[39].GetComponent<TeamBatsmanList>().teamBeaten ? 1 : 0);
		PlayerPrefs.SetInt("Team40Beaten", teamList.computerTeam[40].GetComponent<TeamBatsmanList>().teamBeaten ? 1 : 0);
		PlayerPrefs.SetInt("Team41Beaten", teamList.computerTeam[41].GetComponent<TeamBatsmanList>().teamBeaten ? 1 : 0);
		PlayerPrefs.SetInt("Team42Beaten", teamList.computerTeam[42].GetComponent<TeamBatsmanList>().teamBeaten ? 1 : 0);
		PlayerPrefs.SetInt("Team43Beaten", teamList.computerTeam[43].GetComponent<TeamBatsmanList>().teamBeaten ? 1 : 0);
		// Each line reads the flag at the moment this object is enabled, so results changed
		// afterward need another enable to be stored.
		PlayerPrefs.SetInt("Team44Beaten", teamList.computerTeam[44].GetComponent<TeamBatsmanList>().teamBeaten ? 1 : 0);
		PlayerPrefs.SetInt("Team45Beaten", teamList.computerTeam[45].GetComponent<TeamBatsmanList>().teamBeaten ? 1 : 0);
		PlayerPrefs.SetInt("Team46Beaten", teamList.computerTeam[46].GetComponent<TeamBatsmanList>().teamBeaten ? 1 : 0);
		PlayerPrefs.SetInt("Team47Beaten", teamList.computerTeam[47].GetComponent<TeamBatsmanList>().teamBeaten ? 1 : 0);
		PlayerPrefs.SetInt("Team48Beaten", teamList.computerTeam[48].GetComponent<TeamBatsmanList>().teamBeaten ? 1 : 0);
		// Index 49 is the last written; teams beyond it in computerTeam have no key and are not
		// saved.
		PlayerPrefs.SetInt("Team49Beaten", teamList.computerTeam[49].GetComponent<TeamBatsmanList>().teamBeaten ? 1 : 0);
	}
}
