/*
 * Drives the Animator on this object through an "Available" bool and "Open" and "Hide" triggers,
 * and passes callbacks from the animation on to public actions. An open request stays latched
 * until OpeningShown runs.
 */
using System.Threading;
using JetBrains.Annotations;
using UnityEngine;

public class GiftBoxAnimationBehaviour : MonoBehaviour {
    
    // internal interface
    
    public bool Available { set { _animator.SetBool("Available", value); } }

    public void Open() {
        // Open animation can be triggered only once
        if (Interlocked.CompareExchange(ref _openingPlaying, 1, 0) == 0) {
            _animator.SetTrigger("Open");    
        }
    }
    
    public void Hide() {
        _animator.SetTrigger("Hide");
    }

    [UsedImplicitly]
    private void UnlockingShown() {
        OnUnlockingCompleted?.Invoke();
    }
    
    [UsedImplicitly]
    private void OpeningShown() {
        // Clearing the latch before notifying lets a listener call Open again at once.
        _openingPlaying = 0;
        OnOpeningShown?.Invoke();
    }
    
    // Awake
    private void Awake() {
        _animator = GetComponent<Animator>();
    }

    // sets
    public System.Action OnUnlockingCompleted;
    public System.Action OnOpeningShown;
    
    private int _openingPlaying;
    
    private Animator _animator;
}
