// Stand-in for the car controller asset's scripts (RCC_CarControllerV3, RCC_Camera,
// RCC_MobileButtons): only the members the game's scripts use. No driving model: a car's speed
// comes from its Rigidbody, and the gear is what ChangingGear last set.
using System.Collections;
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour
{
    /// <summary>-1 is reverse, 0 first gear.</summary>
    public int currentGear;

    /// <summary>The car's speed in km/h.</summary>
    public float speed => GetComponent<Rigidbody>().velocity.magnitude * 3.6f;

    IEnumerator ChangingGear(int gear)
    {
        currentGear = gear;
        yield break;
    }
}

public class RCC_Camera : MonoBehaviour { }

public class RCC_MobileButtons : MonoBehaviour
{
    public static bool Steer;
}
