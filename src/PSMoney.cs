/*
 * Holds a money pickup's amount and layer, saves them as JSON, and copies them into the child
 * MoneyBehaviour after loading or editor validation.
 */
using UnityEngine;
using jalnemex;
using jalnemex.SimpleJSON;

public class PSMoney : MonoBehaviour, ISaveable {
  private int layer = 0;

  [SerializeField] private MoneyBehaviour moneyBehaviour;
  public int amount = 1;

  public void Load(JSONNode node) {
    // Both keys are optional; a missing one keeps its current value, which starts at amount 1 and
    // layer 0.
    if (node["amount"] != null) {
      amount = node["amount"].AsInt;
    }
    if (node["layer"] != null) {
      layer = node["layer"].AsInt;
    }
    UpdateChildren();
  }

  public JSONClass Save() {
    JSONClass node = new JSONClass();
    node["amount"].AsInt = amount;
    node["layer"].AsInt = layer;

    return node;
  }

  void UpdateChildren() {
    moneyBehaviour.Amount = amount;
    moneyBehaviour.Layer = layer;
  }

  void OnValidate() {
    if (moneyBehaviour == null) {
      moneyBehaviour = transform.GetComponentInChildren<MoneyBehaviour>();
    }
    if (moneyBehaviour != null) {
      UpdateChildren();
    }
  }
}
