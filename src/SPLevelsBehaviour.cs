/*
 * Finds the child ScrollView and, during Awake, runs Init on its tween behaviour and then on its
 * children behaviour.
 */
using UnityEngine;

public class SPLevelsBehaviour : MonoBehaviour
{
  private Transform _scrollView;
  private ScrollViewTweenBehaviour _scTween;
  private ScrollViewChildsBehaviour _scChilds;
  private void Awake()
  {
    _scrollView = transform.Find("ScrollView");

    _scTween = _scrollView.GetComponent<ScrollViewTweenBehaviour>();
    _scChilds = _scrollView.GetComponent<ScrollViewChildsBehaviour>();

    _scTween.Init();
    _scChilds.Init();
  }
}
