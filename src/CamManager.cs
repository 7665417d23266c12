using UnityEngine;

public class CamManager : MonoBehaviour
{

    public GameObject cam;
    public int currentPos = 1;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Cycles 1→2→3→4→1. Any other value stays unchanged and the cycle stops.
    /// </summary>
    public void changeCamera()
    {

        if (currentPos == 1)
        {
            currentPos = 2;
        }
        else if(currentPos == 2)
        {
            currentPos = 3;
        }
        else if(currentPos == 3)
        {
            currentPos = 4;
        }
        else if(currentPos == 4)
        {
            currentPos = 1;
        }

    }
}
