using UnityEngine;
using DG.Tweening;

public class Basics : MonoBehaviour
{
	public Transform cubeA;
	public Transform cubeB;

	/// <summary>
	/// Each cube moves by (-2, 2, 0) from where it starts over 1 second, then back, forever.
	/// </summary>
	void Start()
	{
		// No recycling, safe mode on, and only errors logged.
		DOTween.Init(false, true, LogBehaviour.ErrorsOnly);

		// You don't have to store a reference to a tween to use it.
		// Example: direct creation with shortcut call
		cubeA.DOMove(new Vector3(-2, 2, 0), 1).SetRelative().SetLoops(-1, LoopType.Yoyo);

		// LOOPS: the first number is how many loops you want. A negative number means infinite loops.

		// Another way to do the same as above, using the generic DOTween.To method:
		DOTween.To(() => cubeB.position, x => cubeB.position = x, new Vector3(-2, 2, 0), 1)
			.SetRelative().SetLoops(-1, LoopType.Yoyo);
	}
}
