/*
 * Holds a per-crate count, which defaults to one.
 */
using UnityEngine;

public class CrateBehaviour : MonoBehaviour
{
    public int  count   = 1;
}
