/*
 * Holds how many coins a crate gives, ten by default.
 */
using UnityEngine;

public class CoinCrateBehaviour : MonoBehaviour
{
    public int  coinCount   = 10;
}
