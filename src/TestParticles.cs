using UnityEngine;

public class TestParticles : MonoBehaviour
{
    public GameObject particleObject; //Test default

    //Plays the particle system
    public void PlayParticles()
    {
        particleObject.GetComponent<ParticleSystem>().Play();
    }
}
