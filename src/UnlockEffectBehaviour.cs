/*
 * Plays unlock and upgrade animations by firing Animator triggers, resetting each trigger first so
 * a repeated call fires it again.
 */
using UnityEngine;

public class UnlockEffectBehaviour : MonoBehaviour
{
    private Animator _animator;
    void Awake()
    {
        _animator = GetComponent<Animator>();
    }

    public void Unlock()
    {
        _animator.ResetTrigger("Purchase");
        _animator.SetTrigger("Purchase");
    }

    public void Upgrade()
    {
        _animator.ResetTrigger("Upgrade");
        _animator.SetTrigger("Upgrade");
    }
}
