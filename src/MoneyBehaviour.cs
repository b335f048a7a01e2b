/*
 * A pickup's coin amount, default 1, with a setter for its layer.
 */
using UnityEngine;

public class MoneyBehaviour : MonoBehaviour
{
    public int Amount = 1;

    public int Layer
    {
        set { gameObject.layer = value; }
    }
}
