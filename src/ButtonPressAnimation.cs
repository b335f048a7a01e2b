/*
 * Tweens the target's scale down on pointer press and back on release, and each new tween replaces
 * the single stored DOTween sequence.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

public class ButtonPressAnimation : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
		private void Awake()
		{
				if (target == null)
				{
						target = transform;
				}
		}

		public void OnPointerDown(PointerEventData eventData)
		{
				// A still-playing tween is killed first, so two sequences never drive the scale at
				// once.
				if (_sequence != null && _sequence.IsPlaying())
				{
						_sequence.Kill();
				}

				_sequence = DOTween.Sequence();

				// Only x and y shrink, and z takes the regular factor, so the defaults give a
				// scale of 0.92, 0.92, 1.
				_sequence.Append(target.DOScale(new Vector3(scaleFactorSmall, scaleFactorSmall, scaleFactorRegular), speed));
		}

		public void OnPointerUp(PointerEventData eventData)
		{
				if (_sequence != null && _sequence.IsPlaying())
				{
						_sequence.Kill();
				}

				_sequence = DOTween.Sequence();

				_sequence.Append(
						target.DOScale(
								Vector3.one * scaleFactorRegular,
								speed
						)
				);
		}

		private void OnDisable()
		{
				if (_sequence != null)
				{
						_sequence.Kill();
				}
		}

		private void OnEnable()
		{
				// OnDisable kills the tween mid-way, so this resets any half-pressed scale when
				// the object is shown again.
				if (!ignoreDefaultScale)
				{
						target.localScale = Vector3.one * scaleFactorRegular;
				}
		}

		private Sequence _sequence;
		public Transform target;
		[SerializeField] private bool ignoreDefaultScale;
		public float speed = 0.025f;
		public float scaleFactorSmall = 0.92f;
		public float scaleFactorRegular = 1f;
}
