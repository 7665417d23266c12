// A plain stand-in for the car controller of a third-party vehicle asset that no registry serves.
// CableCar only holds a reference to it, so it is empty.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
}
