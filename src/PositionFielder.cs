/*
 * Sets up the opposing side's fielders. PlaceFielders reads teamNumberOfFielders from the current
 * opponent's ImportTeamData and runs one of six layouts. Each layout switches the six fielder
 * objects on or off and moves the active ones to a random spot between a pair of zone markers;
 * then all six fielders get face sprites from the team's playerFace indices. Right and left
 * fielders move along y with x kept, and top fielders along x with y kept. Nothing runs on enable,
 * so PlaceFielders has to be called after matchController.computerBatsmanList is set.
 */
using UnityEngine;

public class PositionFielder : MonoBehaviour
{
    public MatchController matchController;
    public FaceList faceList;
    /// <summary>
    /// Zone marker pairs give the random bounds: right and left pairs supply y limits, and top
    /// pairs supply x limits. Only the markers' positions are read.
    /// </summary>
    public GameObject rightZone1StartMarker, rightZone1EndMarker, rightZone2StartMarker, rightZone2EndMarker, rightZone3StartMarker, rightZone3EndMarker, topZone1StartMarker, topZone1EndMarker, topZone2StartMarker, topZone2EndMarker, leftZone1StartMarker, leftZone1EndMarker;
    /// <summary>
    /// By the layouts below, fielders 01 to 03 use the right zones, 04 and 05 the top zones, and 06
    /// the left zone.
    /// </summary>
    public GameObject fielder01, fielder02, fielder03, fielder04, fielder05, fielder06;
    public SpriteRenderer fielder01Image, fielder02Image, fielder03Image, fielder04Image, fielder05Image, fielder06Image;

    private void OnEnable()
    {
    }

    public void PlaceFielders()
    {
        // The team's fielder count selects the layout. Each branch sets the active state of all
        // six fielders, so a previous layout never carries over into the next.
        if (matchController.computerBatsmanList.GetComponent<ImportTeamData>().teamNumberOfFielders == 0)
        {
            ZeroFielder();
        }
        else if (matchController.computerBatsmanList.GetComponent<ImportTeamData>().teamNumberOfFielders == 1)
        {
            OneFielder();
        }
        else if (matchController.computerBatsmanList.GetComponent<ImportTeamData>().teamNumberOfFielders == 2)
        {
            TwoFielder();
        }
        else if (matchController.computerBatsmanList.GetComponent<ImportTeamData>().teamNumberOfFielders == 3)
        {
            ThreeFielder();
        }
        else if (matchController.computerBatsmanList.GetComponent<ImportTeamData>().teamNumberOfFielders == 4)
        {
            FourFielder();
        }
        else if (matchController.computerBatsmanList.GetComponent<ImportTeamData>().teamNumberOfFielders == 5)
        {
            FiveFielder();
        }
        else
        {
            // Any count above 5, or below 0, falls through to the full six-fielder layout.
            SixFielder();
        }

        // Sprites are set for all six fielders even when some are inactive, so playerFace needs at
        // least six entries, each a valid index into faceList.
        fielder01Image.sprite = faceList.faceList[matchController.computerBatsmanList.GetComponent<ImportTeamData>().playerFace[0]];
        fielder02Image.sprite = faceList.faceList[matchController.computerBatsmanList.GetComponent<ImportTeamData>().playerFace[1]];
        fielder03Image.sprite = faceList.faceList[matchController.computerBatsmanList.GetComponent<ImportTeamData>().playerFace[2]];
        fielder04Image.sprite = faceList.faceList[matchController.computerBatsmanList.GetComponent<ImportTeamData>().playerFace[3]];
        fielder05Image.sprite = faceList.faceList[matchController.computerBatsmanList.GetComponent<ImportTeamData>().playerFace[4]];
        fielder06Image.sprite = faceList.faceList[matchController.computerBatsmanList.GetComponent<ImportTeamData>().playerFace[5]];
    }

    /// <summary>
    /// Zero fielders: hides all six and moves none.
    /// </summary>
    void ZeroFielder()
    {
        fielder01.SetActive(false);
        fielder02.SetActive(false);
        fielder03.SetActive(false);
        fielder04.SetActive(false);
        fielder05.SetActive(false);
        fielder06.SetActive(false);
    }

    void OneFielder()
    {
        fielder01.SetActive(true);
        fielder02.SetActive(false);
        fielder03.SetActive(false);
        fielder04.SetActive(false);
        fielder05.SetActive(false);
        fielder06.SetActive(false);

        // With a single fielder, its range runs from the start of right zone 1 to the end of right
        // zone 2, covering two zones at once.
        fielder01.transform.position = new Vector2(fielder01.transform.position.x, Random.Range(rightZone1StartMarker.transform.position.y, rightZone2EndMarker.transform.position.y));
    }

    void TwoFielder()
    {
        fielder01.SetActive(true);
        fielder02.SetActive(false);
        fielder03.SetActive(false);
        fielder04.SetActive(true);
        fielder05.SetActive(false);
        fielder06.SetActive(false);

        fielder01.transform.position = new Vector2(fielder01.transform.position.x, Random.Range(rightZone1StartMarker.transform.position.y, rightZone2EndMarker.transform.position.y));
        // Fielder 04 likewise spans top zones 1 and 2, because fielder 05 is off.
        fielder04.transform.position = new Vector2(Random.Range(topZone1StartMarker.transform.position.x, topZone2EndMarker.transform.position.x), fielder04.transform.position.y);
    }

    void ThreeFielder()
    {
        fielder01.SetActive(true);
        fielder02.SetActive(true);
        fielder03.SetActive(false);
        fielder04.SetActive(true);
        fielder05.SetActive(false);
        fielder06.SetActive(false);

        fielder01.transform.position = new Vector2(fielder01.transform.position.x, Random.Range(rightZone1StartMarker.transform.position.y, rightZone1EndMarker.transform.position.y));
        // Fielder 02 stretches over right zones 2 and 3, because fielder 03 is inactive in this
        // layout.
        fielder02.transform.position = new Vector2(fielder02.transform.position.x, Random.Range(rightZone2StartMarker.transform.position.y, rightZone3EndMarker.transform.position.y));
        fielder04.transform.position = new Vector2(Random.Range(topZone2StartMarker.transform.position.x, topZone2EndMarker.transform.position.x), fielder04.transform.position.y);
    }

    /// <summary>
    /// Four fielders use slots 01, 03, 04 and 06 and leave 02 and 05 off, so each active fielder is
    /// kept to its own zone.
    /// </summary>
    void FourFielder()
    {
        fielder01.SetActive(true);
        fielder02.SetActive(false);
        fielder03.SetActive(true);
        fielder04.SetActive(true);
        fielder05.SetActive(false);
        fielder06.SetActive(true);

        fielder01.transform.position = new Vector2(fielder01.transform.position.x, Random.Range(rightZone1StartMarker.transform.position.y, rightZone1EndMarker.transform.position.y));
        fielder03.transform.position = new Vector2(fielder03.transform.position.x, Random.Range(rightZone3StartMarker.transform.position.y, rightZone3EndMarker.transform.position.y));
        fielder04.transform.position = new Vector2(Random.Range(topZone2StartMarker.transform.position.x, topZone2EndMarker.transform.position.x), fielder04.transform.position.y);
        fielder06.transform.position = new Vector2(fielder06.transform.position.x, Random.Range(leftZone1StartMarker.transform.position.y, leftZone1EndMarker.transform.position.y));
    }

    /// <summary>
    /// Five fielders add 02 back in right zone 2; only fielder 05, the top zone 1 slot, stays off.
    /// </summary>
    void FiveFielder()
    {
        fielder01.SetActive(true);
        fielder02.SetActive(true);
        fielder03.SetActive(true);
        fielder04.SetActive(true);
        fielder05.SetActive(false);
        fielder06.SetActive(true);

        fielder01.transform.position = new Vector2(fielder01.transform.position.x, Random.Range(rightZone1StartMarker.transform.position.y, rightZone1EndMarker.transform.position.y));
        fielder02.transform.position = new Vector2(fielder02.transform.position.x, Random.Range(rightZone2StartMarker.transform.position.y, rightZone2EndMarker.transform.position.y));
        fielder03.transform.position = new Vector2(fielder03.transform.position.x, Random.Range(rightZone3StartMarker.transform.position.y, rightZone3EndMarker.transform.position.y));
        fielder04.transform.position = new Vector2(Random.Range(topZone2StartMarker.transform.position.x, topZone2EndMarker.transform.position.x), fielder04.transform.position.y);
        fielder06.transform.position = new Vector2(fielder06.transform.position.x, Random.Range(leftZone1StartMarker.transform.position.y, leftZone1EndMarker.transform.position.y));
    }

    void SixFielder()
    {
        fielder01.SetActive(true);
        fielder02.SetActive(true);
        fielder03.SetActive(true);
        fielder04.SetActive(true);
        fielder05.SetActive(true);
        fielder06.SetActive(true);

        // Positions are built as Vector2, so assigning them sets each fielder's z to 0; apart from
        // that, only the randomized axis changes.
        fielder01.transform.position = new Vector2(fielder01.transform.position.x, Random.Range(rightZone1StartMarker.transform.position.y, rightZone1EndMarker.transform.position.y));
        fielder02.transform.position = new Vector2(fielder02.transform.position.x, Random.Range(rightZone2StartMarker.transform.position.y, rightZone2EndMarker.transform.position.y));
        fielder03.transform.position = new Vector2(fielder03.transform.position.x, Random.Range(rightZone3StartMarker.transform.position.y, rightZone3EndMarker.transform.position.y));
        fielder04.transform.position = new Vector2(Random.Range(topZone2StartMarker.transform.position.x, topZone2EndMarker.transform.position.x), fielder04.transform.position.y);
        // Fielder 05 and top zone 1 are used only in the six-fielder layout.
        fielder05.transform.position = new Vector2(Random.Range(topZone1StartMarker.transform.position.x, topZone1EndMarker.transform.position.x), fielder05.transform.position.y);
        fielder06.transform.position = new Vector2(fielder06.transform.position.x, Random.Range(leftZone1StartMarker.transform.position.y, leftZone1EndMarker.transform.position.y));
    }
}
