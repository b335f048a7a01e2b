using UnityEngine;
using UnityEngine.UI;

public class ScrollViewTweenBehaviour : MonoBehaviour
{
  private RectTransform _contentRectTransform;
  private ScrollRect _scrollRect;

  private bool _initialised;

  void Awake()
  {

  }

  public void Init()
  {
    _scrollRect = GetComponent<ScrollRect>();
    _contentRectTransform = _scrollRect.content;

    _initialised = true;

    // An empty ID means there is no next level, and the scroll position is left alone.
    string buttonID = GetSelectedButtonID();

    if (buttonID != string.Empty)
    {
      RectTransform buttonRect;

      if (GetButtonLocation(buttonID, out buttonRect))
      {
        SnapTo(buttonRect);
      }
    }
  }

  private bool GetButtonLocation(string name, out RectTransform rect)
  {
    
    Transform levelButton = transform.Find("Content/LevelsPanel/Pooler_LevelButton_" + name);
    rect = null;

    if (levelButton != null) //exists
    {
      // GetComponent returns null rather than throwing when the component is missing, so the catch
      // does not cover that case.
      try
      {
        rect = levelButton.GetComponent<RectTransform>();
        return true;
      }
      catch (System.Exception)
      {
        return false; //couldnt get component
      }
    }
    else
    {
      return false;
    }
  }

  private string GetSelectedButtonID()
  {
    return LevelLineupManager.data.GetNextLevelButtonID(LevelLineupManager.data.LastSelectedButtonID);
  }

  public void SnapTo(RectTransform target)
  {
    if (_initialised)
    {
      float tweenScrollAmount = 0f;

      // Offset from the target to the content origin in the scroll view's space; its y is the
      // scroll needed to bring the target to the top.
      Vector2 snapPos = (Vector2)_scrollRect.transform.InverseTransformPoint(_contentRectTransform.position)
                                - (Vector2)_scrollRect.transform.InverseTransformPoint(target.position);

      //scroll down if the target is at the upper section
      tweenScrollAmount = snapPos.y - Screen.height / 2 + 120f;

      Vector2 anchoredPos = target.anchoredPosition;

      //bc its from the center the calculations are made in some offsets
      if (anchoredPos.y > -Screen.height / 2) // if it's true it means the level is first one
          tweenScrollAmount = 0f;
      else if(target.anchoredPosition.y < -(_contentRectTransform.rect.height - Screen.height/2)) //if its the last level we check by its recttransform height
          tweenScrollAmount = _contentRectTransform.rect.height - Screen.height;
        
      // Sets the position directly; there is no tween despite the name.
      _contentRectTransform.anchoredPosition = Vector2.up * tweenScrollAmount;
    }
  }
}
