using UnityEngine;

public class EventStatBoost : MonoBehaviour
{
    public int statBoostValue; //Determines whether it's a boost or decrease made to batsman stat
    public string statDescription; //Used to write out the event
    public Sprite eventImage; //The sprite used to show whether the batsman got injured or recovered
    public Sprite statImage; //The sprite used to show whether the attribute modified got decreased or increased
    public string statArrowText; //The string used to show the attribute modified
}
