using UnityEngine;

public class PermanentStatBoostEvent : MonoBehaviour
{
    //Value to change player stat
    public int statBoostValue;
    //Description of stat being changed
    public string statDescription;
    //Image that represents stat boost
    public Sprite statBoostImage;
}
