/*
 * Drives a looping aircraft path each frame by comparing the object's x position with a chain of
 * waypoints, which must lie in descending x order from airPoint1 through landingPoint1-6 to
 * airPoint2. Update picks the first waypoint whose x is still below the plane's x and steps toward
 * it, so reaching a point hands control to the next branch. One stretch holds the plane still with
 * its sound muted before it moves on, and passing airPoint2 teleports it back to airPoint1 to
 * repeat.
 */
using UnityEngine;

public class AirPlane : MonoBehaviour
{
    public GameObject airPoint1;
    public GameObject landingPoint1;
    public GameObject landingPoint2;
    public GameObject landingPoint3;
    public GameObject landingPoint4;
    public GameObject landingPoint5;
    public GameObject landingPoint6;

    public GameObject airPoint2;

    /// <summary>
    /// Counts frames spent parked at landingPoint2; the later stretches reset it to 0 so the plane
    /// waits again on the next lap.
    /// </summary>
    private int pauseTimer = 0;

    public AudioSource audiosource;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // travelling to outside of airport
        if (transform.position.x > airPoint1.transform.position.x)
        {
            // Step sizes here and below are distances per frame, not scaled by Time.deltaTime, so
            // at 60 frames per second a step of 2 covers 120 units a second.
            transform.position = Vector3.MoveTowards(transform.position, airPoint1.transform.position, 2f);
        }
        //landing line final act ---------------------------------------------------------------------
        // travelling further away from outside of airport
        else if (transform.position.x > landingPoint1.transform.position.x)
        {
            if (transform.position.x <= airPoint1.transform.position.x)
            {
                transform.position = Vector3.MoveTowards(transform.position, landingPoint1.transform.position, 2f);
            }
        }
        // travelling further away from outside of airport
        else if (transform.position.x > landingPoint2.transform.position.x)
        {
            if (transform.position.x <= landingPoint1.transform.position.x)
            {
                transform.position = Vector3.MoveTowards(transform.position, landingPoint2.transform.position, 1f);
            }
        }
        // landed, so waiting on it
        else if (transform.position.x > landingPoint3.transform.position.x)
        {
            if (transform.position.x <= landingPoint2.transform.position.x)
            {
                // Increments while the count is 0 through 1000, so the plane waits 1001 frames
                // (about 17 seconds at 60 fps) before heading to landingPoint3.
                if (pauseTimer <= 1000)
                {
                    pauseTimer = pauseTimer + 1;
                    audiosource.volume = 0f;
                }
                else
                {
                    transform.position = Vector3.MoveTowards(transform.position, landingPoint3.transform.position, 0.5f);
                    audiosource.volume = 1f;
                }
            }
        }
        //joined, so move further away
        else if (transform.position.x > landingPoint4.transform.position.x)
        {
            if (transform.position.x <= landingPoint3.transform.position.x)
            {
                pauseTimer = 0;
                transform.position = Vector3.MoveTowards(transform.position, landingPoint4.transform.position, 1f);
            }
        }
        //moving at a speed
        else if (transform.position.x > landingPoint5.transform.position.x)
        {
            if (transform.position.x <= landingPoint4.transform.position.x)
            {
                pauseTimer = 0;
                transform.position = Vector3.MoveTowards(transform.position, landingPoint5.transform.position, 1.5f);
            }
        }
        //almost at airport
        else if (transform.position.x > landingPoint6.transform.position.x)
        {
            if (transform.position.x <= landingPoint5.transform.position.x)
            {
                pauseTimer = 0;
                transform.position = Vector3.MoveTowards(transform.position, landingPoint6.transform.position, 2f);
            }
        }
        //finishing
        else if (transform.position.x > airPoint2.transform.position.x)
        {
            if (transform.position.x <= landingPoint6.transform.position.x)
            {
                transform.position = Vector3.MoveTowards(transform.position, airPoint2.transform.position, 2.5f);
            }
        }
        // reset to the start point
        else if (transform.position.x <= airPoint2.transform.position.x)
        {
            // Jumps straight back with no travel; on the next frame the plane's x equals
            // airPoint1's, so the landingPoint1 branch takes over.
            transform.position = airPoint1.transform.position;
        }
    }
}
