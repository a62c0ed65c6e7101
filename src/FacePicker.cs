/*
 * On each enable, sets button i to face sprite i, so the face list needs at least as many sprites
 * as there are buttons.
 */
using UnityEngine;
using UnityEngine.UI;

public class FacePicker : MonoBehaviour
{
    public FaceList faceList; //Populated by FaceList
    public Image[] buttonImageList;

    private void OnEnable()
    {
        for (int i = 0; i < buttonImageList.Length; i++)
        {
            buttonImageList[i].sprite = faceList.faceList[i];
        }
    }
}
