/*
 * Keeps a crate's item count, saves it as JSON, and copies it into the child CrateBehaviour. The
 * child is looked up again on enable, on load and in editor validation, and Start sets the scale
 * to 1.2 on every axis.
 */
using UnityEngine;
using jalnemex;
using jalnemex.SimpleJSON;

public class PSCrate : MonoBehaviour, ISaveable {
  private CrateBehaviour crateBehaviour;
  public int count = 1;

  void OnEnable() {
    Init();
  }

  void Init() {
    crateBehaviour = transform.GetComponentInChildren<CrateBehaviour>();
    UpdateChildren();
  }

  void Start() {
    transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
  }

  public void Load(JSONNode node) {
    // A node without count keeps the current value, which starts at 1.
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
    crateBehaviour.count = count;
  }

  void OnValidate() {
    if (crateBehaviour == null) {
      crateBehaviour = transform.GetComponentInChildren<CrateBehaviour>();
    }
    if (crateBehaviour != null) {
      UpdateChildren();
    }
  }
}
