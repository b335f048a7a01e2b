/*
 * Stores a bullet-time duration that round-trips through JSON under the key time, and can send
 * GameManager the command that turns bullet time off.
 */
using UnityEngine;
using jalnemex;
using jalnemex.SimpleJSON;

public class PSBulletTime : MonoBehaviour, ISaveable {
  public float time = 1f;

  public void Load(JSONNode node) {
    time = node["time"].AsFloat;
  }

  public JSONClass Save() {
    JSONClass node = new JSONClass();
    node["time"].AsFloat = time;
    return node;
  }

  void OnTriggerEnter2D(Collider2D coll) {
  }

  void TurnOffBulletTime() {
    GameManager.ExecuteCommand(GameCommand.BulletTimeOff);
  }
}
