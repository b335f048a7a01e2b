using UnityEngine;
using DG.Tweening;

public class Sequences : MonoBehaviour
{
	public Transform target;

	/// <summary>
	/// Timeline: move and rotation run 0–1 s, scale 1–2 s. Duration() is read after both Appends,
	/// so the X move spans 2 s. Four yoyo loops end at the start pose.
	/// </summary>
	void Start()
	{
		// SEQUENCE GENERATION ------------------------------------------

		Sequence mySequence = DOTween.Sequence();

		// Add a movement to the sequence (it will last 1 second)
		mySequence.Append(target.DOMoveY(2, 1));
		// Add a rotation tween as a parallel of the movement
		mySequence.Join(target.DORotate(new Vector3(0, 135, 0), 1));
		// Add a Scale to the sequence
		mySequence.Append(target.DOScaleY(0.2f, 1));
		// Add a relative X movement at the start, lasting the whole sequence
		mySequence.Insert(0, target.DOMoveX(4, mySequence.Duration()).SetRelative());

		// Loop this sequence 4 times, going back and forth
		mySequence.SetLoops(4, LoopType.Yoyo);
	}
}
