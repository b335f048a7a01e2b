/*
 * Shows one bike record as either a requirements list or an unlocked panel. Awake finds both child
 * panels and hides them. Init stores a new record and calls Reload, which destroys the old
 * requirement rows, builds one row prefab per requirement under the scroll content, and then picks
 * a panel. OnEnable picks the panel again, but Show does nothing until Init has run once.
 */
using UnityEngine;

public class LevelsBikeInfoPanelBehaviour : MonoBehaviour
{
  //panels
  private Transform _container;
  private Transform _requirements;
  private Transform _unlocked;

  //data
  private BikeRecord _bikeRecord;
  /// <summary>
  /// Set by the first Init; Show checks it because OnEnable can run while _bikeRecord is still
  /// null.
  /// </summary>
  private bool _initialized;

  private void Awake()
  {
    _requirements = transform.Find("RequirementsPanel");
    _unlocked = transform.Find("UnlockedPanel");

    _container = _requirements.Find("ScrollView/Content");

    HideAll();
  }

  private void OnEnable()
  {
    Show();
  }
  public void Init(BikeRecord reqData)
  {
    Utils.Log("BikeInfoPanelBehavior " + reqData.BikeGarageRecord.DisplayName, Utils.LogType.DEBUG, false);
    // Passing the same record again skips the rebuild, so call Reload directly to refresh the
    // rows.
    if(_bikeRecord != reqData)
    {
      _bikeRecord = reqData;
      _initialized = true;
      Reload();
    }
  }
  
  public void Reload()
  {
    if (_bikeRecord != null)
    {
      Clear();

      Load();

      Show();
    }
    else
      HideAll();
  }

  private void Show()
  {
    if (_initialized)
    {
      // Locked with requirements shows the list, and unlocked shows the unlocked panel. Locked
      // with no requirements hides both.
      if (_bikeRecord.Requirements.HasRequirements && _bikeRecord.IsLocked())
      {
        ShowRequirements();
      }
      else if (!_bikeRecord.IsLocked())
      {
        ShowUnlocked();
      }
      else
      {
        HideAll();
      }
    }
  }

  private void Load()
  {
    GameObject item;

    // Loaded once per Load and instantiated per requirement; an empty requirement list leaves the
    // content empty.
    GameObject pooledObject = Resources.Load("Prefabs/UI/Levels/LevelsBikeRequirements") as GameObject;

    foreach (RequirementRecord requirement in _bikeRecord.Requirements.GetRequirements())
    {
      item = Instantiate(pooledObject);
      item.transform.SetParent(_container);
      // SetParent keeps world space by default, so scale and position are reset to fit the layout.
      item.transform.localScale = Vector3.one;
      item.GetComponent<RectTransform>().localPosition = Vector3.zero;


      LevelsBikeRequirementRowBehaviour req = item.transform.GetComponent<LevelsBikeRequirementRowBehaviour>();
      req.Init(requirement);
    }
  }


  private void ShowRequirements()
  {
    _requirements.gameObject.SetActive(true);
    _unlocked.gameObject.SetActive(false);
  }
  private void ShowUnlocked()
  {
    _requirements.gameObject.SetActive(false);
    _unlocked.gameObject.SetActive(true);
  }
  private void HideAll()
  {
    _requirements.gameObject.SetActive(false);
    _unlocked.gameObject.SetActive(false);
  }
  private void Clear()
  {
    LevelsBikeRequirementRowBehaviour[] reqRow = _container.GetComponentsInChildren<LevelsBikeRequirementRowBehaviour>(true);
    // Destroy only takes effect at the end of the frame, so rows are detached first to keep them
    // apart from the rows Load adds in the same frame.
    _container.DetachChildren();

    foreach (LevelsBikeRequirementRowBehaviour req in reqRow)
    {
      Utils.Log("Destroys " + req.name, Utils.LogType.DEBUG, false);
      Destroy(req.gameObject);
    }
  }
}
