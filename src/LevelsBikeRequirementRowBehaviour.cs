/*
 * Shows one requirement as a toggle, with the requirement's status text as the label and its
 * completion as the check state. Init calls Awake itself, and _awakeDone keeps the lookups to one
 * run.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelsBikeRequirementRowBehaviour : MonoBehaviour
{
  RequirementRecord _requirement;

  private Text _label;
  private Toggle _toggle;

  private bool _awakeDone;
  private bool _initialized;
  void OnEnable()
  {
    SetUp();
  }

  void Awake()
  {
    if (!_awakeDone)
    {
      _toggle = transform.Find("RequirementToggle").GetComponent<Toggle>();
      _toggle.isOn = false;
      _label = _toggle.transform.Find("Label").GetComponent<Text>();
      _awakeDone = true;
    }
  }

  public void Init(RequirementRecord req)
  {
    Awake();

      if (req != _requirement)
      {
        _requirement = req;

        _initialized = true;


      }

      SetUp();
  }

  private void SetUp()
  {
    // Does nothing until Init has stored a requirement, because OnEnable can fire first.
    if(_initialized)
    {
      _label.text = _requirement.GetStatusInfo();
      _toggle.isOn = _requirement.IsDone();
    }
  }
}
