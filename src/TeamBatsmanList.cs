/*
 * Per-team data: name, unlocked and beaten flags, and batsman objects.
 */
using UnityEngine;

public class TeamBatsmanList : MonoBehaviour
{
	public string teamName;

	public bool teamUnlocked;
	public bool teamBeaten;

	public GameObject[] teamBatsmanList;
}
