using UnityEngine;
using jalnemex;
using jalnemex.SimpleJSON;

public class PSCrate : MonoBehaviour, ISaveable {
  private CrateBehaviour ccb;
  public int count = 1;

  /// <summary>
  /// Init runs on every enable and again after Load, so the child crate always receives the current
  /// count.
  /// </summary>
  void OnEnable() {
    Init();
  }

  void Init() {
    ccb = transform.GetComponentInChildren<CrateBehaviour>();
    UpdateChildren();
  }

  /// <summary>
  /// Scale is forced to 1.2 at Start, whatever the prefab or editor set.
  /// </summary>
  void Start() {
    transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
  }

  public void Load(JSONNode node) {
    if (node["count"] != null) {
    count = node["count"].AsInt;
    }
    Init();
  }

  public JSONClass Save() {
    JSONClass node = new JSONClass();
    node["count"].AsInt = count;
    return node;
  }

  void UpdateChildren() {
    ccb.count = count;
  }

  void OnValidate() {
    if (ccb == null) {
      ccb = transform.GetComponentInChildren<CrateBehaviour>();
    }
    if (ccb != null) {
      UpdateChildren();
    }
  }
}
