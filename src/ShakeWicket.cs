/*
 * Same scale punch as ShakeFielder, but it matches the entering object's name Ball rather than its
 * tag.
 */
using UnityEngine;

public class ShakeWicket : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.name == "Ball")
        {
            iTween.PunchScale(gameObject, new Vector2(10.0f, 10.0f), 1.0f);
        }
    }
}
