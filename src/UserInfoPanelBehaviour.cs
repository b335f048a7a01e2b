/*
 * Shows the player's stars out of three per level and animates pending stars one at a time. Update
 * starts a sequence only when DataManager.StarsToAnimate is above zero and no sequence is running.
 * Each sequence decrements that count, sweeps a glint and punches the star. Its completion
 * callback, AddCount, adds one to the shown count and clears the busy flag.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class UserInfoPanelBehaviour : MonoBehaviour
{
  //star panel
  private Transform _starBasePanel;
  private Transform _starPanel;
  private Text _starCountText;
  private string _maxStarCount;

  private int _starCount;
  private Transform _star;
  private RectTransform _glint;
  private Transform _glintFx;
  private Sequence sequence;

  private bool _animating;

  private void Init()
  {

  }
  private void Awake()
  {
    _starBasePanel = transform.Find("StarsBasePanel");
    _starPanel = _starBasePanel.Find("StarsPanel");

    _star = _starPanel.Find("Star");

    _starCountText = _starPanel.Find("StarsCount").GetComponent<Text>();
    _glint = _starBasePanel.Find("Mask/Glint").GetComponent<RectTransform>();
    _glintFx = _starBasePanel.Find("Mask/Glint/Fx_Glint");

    // For example, 20 levels give a maximum of "60".
    _maxStarCount = (LevelLineupManager.data.GetLevelCount() * 3).ToString();

    SetStars();
  }

  private void Update()
  {
    if(DataManager.StarsToAnimate > 0 && !_animating)
    {
      _animating = true;
      DataManager.StarsToAnimate--;

      Vector3 glintStartPosition = _glintFx.position;
      sequence = DOTween.Sequence();

      sequence.Append(_glintFx.DOBlendableLocalMoveBy(new Vector3(_glint.rect.size.x + 10, 0f, 0f), 0.2f));
      // A zero duration snaps the glint back to its world start x before the star punch.
      sequence.Append(_glintFx.DOMoveX(glintStartPosition.x, 0f));
      sequence.Append(_star.DOPunchScale(new Vector3(1.4f, 1.4f, 1.4f), 0.2f, 1, 0.3f));
      sequence.OnComplete(AddCount);
    }
  }

  private void AddCount()
  {
    _animating = false;
    _starCount++;

    _starCountText.text = _starCount + "/" + _maxStarCount;
  }

  void OnEnable()
  {
    SetStars();
  }

  private void SetStars()
  {
    // Fills the references if SetStars runs before Awake has set them.
    if (_starCountText == null)
    {
      Awake();
    }

    LevelRecord levelRecord = LevelLineupManager.data.GetLevelFromButtonID(LevelLineupManager.data.LastSelectedButtonID);

    int lastLevelStars = 0;

    if (levelRecord != null && !levelRecord.HasShownStarsAnimation())
    {
      lastLevelStars = levelRecord.LevelCollected.BestStars;
    }

    // For example, with 10 stars in total and 3 best stars on a level whose animation has not been
    // shown, the panel shows 7, and AddCount counts up from there.
    _starCount = DataManager.Stars - lastLevelStars;

    _starCountText.text = _starCount + "/" + _maxStarCount;
  }
}
