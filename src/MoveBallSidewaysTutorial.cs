/*
 * Swings the object back and forth between two marker positions along a sine wave, reading the
 * markers only when the component is enabled.
 */
using UnityEngine;

public class MoveBallSidewaysTutorial : MonoBehaviour {

    public BowlingEventTutorial bowlingEventTutorial;

    public GameObject ballPos1Marker, ballPos2Marker;
    Vector3 ballPos1, ballPos2;

    public float sidewaysSpeed;


    private void OnEnable() {
        ballPos1 = new Vector2(ballPos1Marker.transform.position.x, ballPos1Marker.transform.position.y);
        ballPos2 = new Vector2(ballPos2Marker.transform.position.x, ballPos2Marker.transform.position.y);
    }

    void Update() {
        // (sin + 1) / 2 maps the wave into 0..1, so the object starts midway at time zero, and its
        // z becomes zero.
        transform.position = Vector2.Lerp(ballPos1, ballPos2, (Mathf.Sin(sidewaysSpeed * Time.time) + 1)/2);
    }
}
