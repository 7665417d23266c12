/*
 * Keeps a running coin count, which addCoin raises by the given amount.
 */
using UnityEngine;

public class CoinManager : MonoBehaviour
{
    public int coins = 0;

    public void addCoin(int amount)
    {
        coins = coins + amount;
    }
}
