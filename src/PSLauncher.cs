/*
 * Holds a launcher's force and layer, saves them as JSON, and copies them into the child
 * LauncherBehaviour after loading or editor validation.
 */
using UnityEngine;
using jalnemex;
using jalnemex.SimpleJSON;

public class PSLauncher : MonoBehaviour, ISaveable {
  private int layer = 0;

  [SerializeField] private LauncherBehaviour launcherBehaviour;
  [SerializeField] private float force = 100f;

  public void Load(JSONNode node) {
    // force is read with no key check, while layer keeps its current value when the key is
    // missing; Save writes both, so a saved node reloads the same values.
    force = node["force"].AsFloat;
    if (node["layer"] != null) {
      layer = node["layer"].AsInt;
    }
    UpdateChildren();
  }

  public JSONClass Save() {
    JSONClass node = new JSONClass();
    node["force"].AsFloat = force;
    node["layer"].AsInt = layer;

    return node;
  }

  void UpdateChildren() {
    launcherBehaviour.force = force;
    launcherBehaviour.Layer = layer;
  }

  void OnValidate() {
    if (launcherBehaviour == null) {
      launcherBehaviour = transform.GetComponentInChildren<LauncherBehaviour>();
    }
    if (launcherBehaviour != null) {
      UpdateChildren();
    }
  }
}
