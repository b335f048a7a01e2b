using UnityEngine;
using UnityEngine.UI;

public class ScrollViewChildsBehaviour : MonoBehaviour
{
  /// <summary>
  /// Only the buttons of unlocked levels can be pressed.
  /// </summary>
  public void Init()
  {
    foreach (LevelRecord level in LevelLineupManager.data.Levels)
    {
      Transform levelButton = transform.Find("Content/LevelsPanel/Pooler_LevelButton_" + level.ButtonID);
      if (levelButton != null)
      {
        levelButton.GetComponent<Button>().interactable = !level.IsLocked();
      }
    }
  }
}
