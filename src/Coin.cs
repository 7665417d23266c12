using UnityEngine;

public class Coin : MonoBehaviour
{
    public CoinManager coinManager;
    public Truck truck;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Spins 20 degrees per second about the local z axis.
        transform.Rotate(Vector3.forward * 20 * Time.deltaTime);
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player") {
            truck.playTing ();
            coinManager.addCoin (1);
            // Removed after awarding so the player cannot collect it again.
            Destroy (gameObject);
        }
    }
}
