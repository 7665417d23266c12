/*
 * Shuttles a cable car between two stations and carries riders with it. startCar sets moving, and
 * Update then steps toward the station opposite currentStation at speed units per second; on
 * arrival it clears moving and flips currentStation so the next start goes back. Trigger callbacks
 * parent the player and delivery items to the car so they ride along, show the car's canvas while
 * the player is inside, and hand items to deliverParent when they leave.
 */
using UnityEngine;

public class CableCar : MonoBehaviour
{
    
    public RCCCarControllerV2 rccCarController;


    public int currentStation = 1;

    public Transform station1;
    public Transform station2;

    public bool moving = false;

    public float speed = 1.0f;

    public Canvas cableCarCanvas;

    public GameObject deliverParent;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(moving)
        {    

            if(currentStation == 1)
            {
                // MoveTowards lands exactly on the target, so this equality check does end the
                // trip.
                if(transform.position != station2.transform.position)
                {
                    transform.position = Vector3.MoveTowards(transform.position, station2.transform.position, speed * Time.deltaTime);
                }
                else
                {
                    moving = false;
                    currentStation = 2;
                }
            }
            else if(currentStation == 2)
            {
                if(transform.position != station1.transform.position)
                {
                    transform.position = Vector3.MoveTowards(transform.position,station1.transform.position, speed * Time.deltaTime);
                }
                else
                {
                    moving = false;
                    currentStation = 1;
                }
                
            }
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "Player")
        {
            other.transform.parent = transform;
        }

        if(other.gameObject.tag == "deliveryItem")
        {
            other.transform.parent = transform;
        }
    }

    void OnTriggerStay(Collider other)
    {

        if(other.gameObject.tag == "Player")
        {
            other.transform.parent = transform;

            cableCarCanvas.enabled = true;
        }
    }

    void OnTriggerExit(Collider other)
    {

        if(other.gameObject.tag == "Player")
        {
            // Clearing the parent drops the player out of the car's movement.
            other.transform.parent = null;

            cableCarCanvas.enabled = false;
        }

        if(other.gameObject.tag == "deliveryItem")
        {
            other.transform.parent = deliverParent.transform;
        }
    }

    public void startCar()
    {
        moving = true;
    }
}
