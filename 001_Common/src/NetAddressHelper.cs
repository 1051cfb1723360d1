/*
 * Offers a static GetUserAddress call that returns a constant string.
 */
using UnityEngine;

public class NetAddressHelper : MonoBehaviour
{
    public static string GetUserAddress()
    {
        return "";
    }
}
