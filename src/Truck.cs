/*
 * Holds the truck's ting sound and plays it when playTing is called.
 */
using UnityEngine;

public class Truck : MonoBehaviour
{
    public AudioSource tingSound;

    public void playTing()
    {
        tingSound.Play();
    }
}
