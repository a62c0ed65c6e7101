/*
 * Points the match controller's opponent at the computerTeam entry for the given index, with no
 * range check.
 */
using UnityEngine;

public class OpponentSelect : MonoBehaviour
{
    public MatchController matchController;
    public TeamList teamList;

    public void playTeam(int index)
    {
        matchController.computerBatsmanList = teamList.computerTeam[index];
    }
}
