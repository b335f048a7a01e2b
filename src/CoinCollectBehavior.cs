using UnityEngine;
using System;

[RequireComponent(typeof(Animator))]
public class CoinCollectBehavior : MonoBehaviour {

	private Action<GameObject> onFinished = null; // the function to call to notify other objects that the coin has been collected.

	/// <summary>
	/// The coin is hidden before the callback runs, so the callback sees it inactive.
	/// </summary>
	public void AnimationCompleted() {
		gameObject.SetActive (false);
		onFinished (gameObject);
	}

	/// <summary>
	/// Only one callback is kept; a later Collect replaces the earlier one.
	/// </summary>
	public void Collect(Action<GameObject> doOnAnimationFinished) {
		onFinished = doOnAnimationFinished;
		gameObject.SetActive (true);
	}
}
