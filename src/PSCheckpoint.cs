/*
 * Marks a numbered checkpoint: each entry of the player's entity_trigger collider reports the id
 * and position to GameManager, while Activate runs only until visited is set, which Reset clears.
 */
using UnityEngine;
using jalnemex;
using jalnemex.SimpleJSON;

public class PSCheckpoint : MonoBehaviour, ISaveable {
  public int id;
  public bool visited;

  public void Load(JSONNode node) {
    // Only id goes into the JSON; visited is not saved.
    id = node["id"].AsInt;
  }

  public JSONClass Save() {
    JSONClass node = new JSONClass();
    node["id"].AsInt = id;
    return node;
  }

  void OnTriggerEnter2D(Collider2D coll) {
    if (coll.name == "entity_trigger" && coll.transform.parent.tag == "Player") {
      if (!visited) {
        Activate();
      }
      visited = true;
      GameManager.PlayerReachedCheckpoint(id, transform.position);
    }
  }

  void Activate() {
  }

  public void Reset() {
    visited = false;
  }
}
