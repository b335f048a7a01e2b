/*
 * Turns on BikeControl's acceleration start while the entity_trigger collider is inside this zone,
 * and off when it leaves.
 */
using UnityEngine;

public class PSStart : MonoBehaviour {
  private GameObject player;

  void OnTriggerEnter2D(Collider2D coll) {
    if (coll.name == "entity_trigger") {
      // The player found on entry is kept, because the exit handler uses it without searching
      // again.
      player = GameObject.FindGameObjectWithTag("Player");
      player.GetComponent<BikeControl>().useAccelerationStart = true;
    }
  }

  void OnTriggerExit2D(Collider2D coll) {
    if (coll.name == "entity_trigger") {
      player.GetComponent<BikeControl>().useAccelerationStart = false;
    }
  }
}
