/*
 * Holds the face sprites that faceListIndex values elsewhere index into.
 */
using UnityEngine;

public class FaceList : MonoBehaviour
{
    public Sprite[] faceList;
}
