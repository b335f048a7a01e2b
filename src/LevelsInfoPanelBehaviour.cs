/*
 * Polls DataManager every frame and rewrites the star progress text and the quoted player title
 * only when they change.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelsInfoPanelBehaviour : MonoBehaviour
{
  private Text titleText;
  private Text starProgressText;

  /// <summary>
  /// -1 makes the first Update write the text for any non-negative star count.
  /// </summary>
  private int stars = -1;
  private string title = string.Empty;

  private void Awake()
  {
    titleText = transform.Find("TitleText").GetComponent<Text>();
    starProgressText = transform.Find("ProgressText").GetComponent<Text>();
  }

  private void Update()
  {
    if(DataManager.Stars != stars)
    {
      stars = DataManager.Stars;
      starProgressText.text = stars + "/" + DataManager.StarsTotal;
    }

    // Looked up anew each frame by indexing the XP level table with the current level.
    string strTitle = DataManager.PlayerXPLevels[DataManager.PlayerXPLevel].Title;
    if (strTitle != title)
    {
      title = strTitle;
      titleText.text = "'" + title + "'";
    }
  }
}
