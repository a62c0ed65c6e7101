/*
 * Holds the computer team objects that the unlock loader and saver index.
 */
using UnityEngine;

public class TeamList : MonoBehaviour {

	public GameObject[] computerTeam;
}
