/*
 * Punches the object's scale with iTween for one second whenever a collider tagged Ball enters its
 * trigger.
 */
using UnityEngine;

public class ShakeFielder : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Ball")
        {
            iTween.PunchScale(gameObject, new Vector2(10.0f, 10.0f), 1.0f);
        }
    }
}
