/*
 * Swings the object back and forth between two marker positions every frame, at a speed read from
 * the current opponent's team data when enabled.
 */
using UnityEngine;

public class MoveBallSideways : MonoBehaviour
{
    public MatchController matchController;
    public BowlingEvent bowlingEvent;
    public GameObject ballPos1Marker;
    public GameObject ballPos2Marker;
    Vector2 ballPos1, ballPos2;
    public float sidewaysSpeed;

    private void OnEnable()
    {
        ballPos1 = new Vector2(ballPos1Marker.transform.position.x, ballPos1Marker.transform.position.y);
        ballPos2 = new Vector2(ballPos2Marker.transform.position.x, ballPos2Marker.transform.position.y);
        sidewaysSpeed = matchController.computerBatsmanList.GetComponent<ImportTeamData>().teamSidewaysBallSpeed;
    }

    void Update()
    {
        // (sin + 1) / 2 maps the wave to 0..1. With speed 2 at time 0.785, sin(1.57) is about 1,
        // so the ball sits at ballPos2.
        transform.position = Vector2.Lerp(ballPos1, ballPos2, (Mathf.Sin(sidewaysSpeed * Time.time) + 1.0f) / 2.0f);
    }
}
