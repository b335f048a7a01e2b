/*
 * Holds a barrel's saved settings, reads and writes them as JSON through ISaveable, and copies
 * them into the child BarrelBehaviour. Load and editor validation both end in UpdateChildren, so
 * the child picks up these fields after either runs.
 */
using UnityEngine;
using jalnemex;
using jalnemex.SimpleJSON;

public class PSBarrel : MonoBehaviour, ISaveable {
  private int layer = 0;

  [SerializeField] private BarrelBehaviour barrelBehaviour;
  public float lifeAfterCollision = 5f;
  public float mass = 0.1f;

  public void Load(JSONNode node) {
    // lifeAfterCollision is read with no key check, while mass and layer keep their current values
    // when their keys are absent.
    lifeAfterCollision = node["lifeAfterCollision"].AsFloat;
    if (node["mass"] != null) {
      mass = node["mass"].AsFloat;
    }
    if (node["layer"] != null) {
      layer = node["layer"].AsInt;
    }
    UpdateChildren();
  }

  public JSONClass Save() {
    JSONClass node = new JSONClass();
    node["lifeAfterCollision"].AsFloat = lifeAfterCollision;
    node["mass"].AsFloat = mass;
    node["layer"].AsInt = layer;
    return node;
  }

  void UpdateChildren() {
    barrelBehaviour.lifeAfterCollision = lifeAfterCollision;
    barrelBehaviour.Mass = mass;
    barrelBehaviour.Layer = layer;
  }

  void OnValidate() {
    if (barrelBehaviour == null) {
      barrelBehaviour = transform.GetComponentInChildren<BarrelBehaviour>();
    }
    if (barrelBehaviour != null) {
      UpdateChildren();
    }
  }
}
