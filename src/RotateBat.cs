/*
 * Swings the bat by giving its Rigidbody2D a large torque and then the opposite torque 0.2 seconds
 * later. The swing button is disabled when the swing starts.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class RotateBat : MonoBehaviour
{
    public Button swingButton;

    public void TriggerSwingBat()
    {
        // The coroutine is started by its string name, so it only works while the method is still
        // called SwingBat.
        StartCoroutine("SwingBat");
    }

    IEnumerator SwingBat()
    {
        swingButton.interactable = false;

        Rigidbody2D rb = GetComponent<Rigidbody2D>();

        rb.AddTorque(10000000);

        yield return new WaitForSeconds(0.2f);

        rb.AddTorque(-10000000);
    }
}
