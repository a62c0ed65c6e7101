using UnityEngine;
using UnityEngine.UI;

public class EventSelector : MonoBehaviour
{
    public TeamBatsmanList playerBatsmanList; //Player team batting list
    public FaceList faceList; //Face image list

    public GameObject[] eventList; //Contains all possible events
    public int randomEventNumber; //Random number to select a random event
    public int randomBatsman; //Random batsman to display

    public Image displayBatsmanFace; //Image displaying batsman face
    public Text displayEventText; //Text displaying batsman name, event description and attribute modified
    public Image displayEventImage; //Image displaying the sunny/rainy image

    public Image displayArrowImage01; //Image displaying whether the attribute has been increased or decreased
    public Image displayArrowImage02; //Second arrow image for displaying whether the attribute has been increased or decreased

    public Text displayStatArrowText; //Text for displaying the type of attribute modified

    public Image topBanner; //Colours the top banner to indicate stat dip/boost
    public Image colouredBanner; //Colours the text banner to indicate stat dip/boost
    public Image colouredTextBox; //Colours the extra text to indicate stat dip/boost

    private void OnEnable()
    {
        randomEventNumber = Random.Range(0, eventList.Length); //Get a random number
        RandomlySelectBatsman();
        ApplyStatBoost();
        
        displayBatsmanFace.sprite = faceList.faceList[playerBatsmanList.teamBatsmanList[randomBatsman].GetComponent<PlayerStats>().faceListIndex];
        displayEventText.text = playerBatsmanList.teamBatsmanList[randomBatsman].GetComponent<PlayerStats>().playerName + eventList[randomEventNumber].GetComponent<EventStatBoost>().statDescription;
        displayEventImage.sprite = eventList[randomEventNumber].GetComponent<EventStatBoost>().eventImage;
        displayArrowImage01.sprite = eventList[randomEventNumber].GetComponent<EventStatBoost>().statImage;
        displayArrowImage02.sprite = eventList[randomEventNumber].GetComponent<EventStatBoost>().statImage;
        displayStatArrowText.text = eventList[randomEventNumber].GetComponent<EventStatBoost>().statArrowText;

        if (eventList[randomEventNumber].GetComponent<EventStatBoost>().statBoostValue <= 0)
        {
            topBanner.color = new Color32(230, 90, 21, 255);
            colouredBanner.color = new Color32(230, 90, 21, 255);
            colouredTextBox.color = new Color32(230, 90, 21, 127);
        } else
        {
            topBanner.color = new Color32(109, 173, 72, 255);
            colouredBanner.color = new Color32(109, 173, 72, 255);
            colouredTextBox.color = new Color32(109, 173, 72, 127);
        }
    }

    //Get a random batsman to apply the event to
    private void RandomlySelectBatsman()
    {
        randomBatsman = Random.Range(0, playerBatsmanList.teamBatsmanList.Length);
    }

    //Apply the stat boost to the selected batsman
    private void ApplyStatBoost()
    {
        playerBatsmanList.teamBatsmanList[randomBatsman].GetComponent<PlayerStats>().playerBattingAbility += eventList[randomEventNumber].GetComponent<EventStatBoost>().statBoostValue;
        playerBatsmanList.teamBatsmanList[randomBatsman].GetComponent<PlayerStats>().playerBattingAbility = Mathf.Clamp(playerBatsmanList.teamBatsmanList[randomBatsman].GetComponent<PlayerStats>().playerBattingAbility, 0, 100);
    }
}
