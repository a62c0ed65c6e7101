/*
 * Per-player record that LoadPlayerStats fills from saved data and PermanentStatBoostSelector
 * boosts.
 */
using UnityEngine;

public class PlayerStats : MonoBehaviour
{
    public string playerName;
    public int playerBattingAbility;
    public FaceList faceList;
    public int faceListIndex;
}
