/*
 * Fills this team's public fields from an ImportData container when the object starts, converting
 * each stored value to the field's type.
 */
using UnityEngine;
using InfinityCode.PlayerDataEditor;

public class ImportTeamData : MonoBehaviour
{
    #region Public Variables

        public string teamID;

        public string teamName;
        public int teamUINumber;

        public float teamFireBallSpeed;
        public float teamSidewaysBallSpeed;

        public int teamNumberOfFielders;

        public string[] playerName;
        public int[] playerBattingAbility;
        public int[] playerFace;

    #endregion

    #region Monobehaviour Methods
        
        void Start ()
        {
            LoadMyData();
        }
    #endregion

    public void LoadMyData()
    {
        // The GameObject's name is the container key, so renaming the object changes which
        // imported record it loads.
        teamID = this.transform.name;

        ImportedDataContainer data = ImportData.GetContainer(teamID);

        // Each value is read by a key equal to the field name, so the data keys must be spelled
        // the same.
        teamName = data.GetData("teamName").ToString();
        teamUINumber = data.GetData("teamUINumber").ToInt();
        teamFireBallSpeed = data.GetData("teamFireBallSpeed").ToFloat();
        teamSidewaysBallSpeed = data.GetData("teamSidewaysBallSpeed").ToFloat();

        teamNumberOfFielders = data.GetData("teamNumberOfFielders").ToInt();

        playerName = data.GetData("playerName").ToStringArray();
        playerBattingAbility = data.GetData("playerBattingAbility").ToIntArray();
        playerFace = data.GetData("playerFace").ToIntArray();
    }
}
