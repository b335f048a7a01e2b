// The start: one short race. It does the engine's part only: it builds the objects a race scene
// holds, steps frames while it moves both bikes along x, delivers the trigger and collision
// messages as the player's bike reaches each object, and prints what the game's scripts did.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Sets the tag, then parents with worldPositionStays false, then sets the world position.
    /// Because of that order, x is the world x even for a child.
    /// </summary>
    private static GameObject Make(string name, float x, string tag = "Untagged", Transform parent = null)
    {
        var g = new GameObject(name);
        g.tag = tag;
        if (parent != null) g.transform.SetParent(parent, false);
        g.transform.position = new Vector3(x, 0, 0);
        return g;
    }

    public static void Main()
    {
        GameObject bike = Make("PlayerBike", 0, "Player");
        bike.AddComponent<BikeControl>();
        bike.AddComponent<Rigidbody2D>();
        Make("Body", 0, "bike-part", bike.transform).AddComponent<Collider2D>();
        // The trigger collider that every zone message below carries as its argument.
        Collider2D entityTrigger = Make("entity_trigger", 0, "Untagged", bike.transform).AddComponent<Collider2D>();
        entityTrigger.isTrigger = true;
        GameObject ai = Make("AIBike", 0, "AI");

        GameObject start = Make("StartZone", 0, "StartZone");
        start.AddComponent<PSStart>();
        GameObject checkpoint = Make("Checkpoint", 40);
        checkpoint.AddComponent<PSCheckpoint>().id = 1;
        GameObject pole = Make("Pole", 40, "Untagged", checkpoint.transform);
        pole.AddComponent<Animator>();
        // GameManager.PlayerReachedCheckpoint raises a pole only when its group equals the
        // reported id cast to CheckpointGroup.
        pole.AddComponent<CheckpointPoleBehaviour>().group = CheckpointGroup.Group_1;

        var bombTrigger = Make("BombTrigger", 60).AddComponent<BombTrigger>();
        var bombs = new[] { Make("Bomb1", 63).AddComponent<BombExplosion>(), Make("Bomb2", 70).AddComponent<BombExplosion>() };
        foreach (BombExplosion bomb in bombs) bomb.lifeAfterExplosion = 0.5f;
        bombTrigger.bombs = new[] { bombs[0].transform, bombs[1].transform };
        GameObject crate = Make("Crate", 65);
        crate.AddComponent<Rigidbody2D>();
        crate.AddComponent<Collider2D>();
        Make("Finish", 100, "Finish");

        GameObject meterObject = new GameObject("Racemeter", typeof(RectTransform));
        ((RectTransform)meterObject.transform).sizeDelta = new Vector2(410, 20);
        var finishImage = (RectTransform)new GameObject("FinishImage", typeof(RectTransform)).transform;
        finishImage.sizeDelta = new Vector2(20, 20);
        var meter = meterObject.AddComponent<RacemeterBehavior>();
        meter.imageFinish = finishImage;
        meter.barPlayer = Make("PlayerBar", 0, "Untagged", meterObject.transform).AddComponent<LayoutElement>();
        meter.barAi = Make("AIBar", 0, "Untagged", meterObject.transform).AddComponent<LayoutElement>();
        meter.backwardsSlidingCoefficient = 4f;

        // The zones the bike's entity_trigger can be inside, with their half widths.
        var zones = new Dictionary<GameObject, float> { { start, 5f }, { checkpoint, 1f } };
        // Remembers which zones the trigger is in, so Add and Remove return true only on a
        // crossing and each enter and exit is sent once.
        var inside = new HashSet<GameObject>();
        bool accelerationStart = false, bombContact = false, bombsReported = false;
        // Starts from the current id so that only a change is printed.
        int checkpointId = GameManager.LastCheckpointID;

        // At the start of frame f the bike is at x = max(0, f - 1), because frame 0 does not move
        // it. It ends at 108, past the finish at 100.
        for (int frame = 0; frame < 110; frame++)
        {
            float x = bike.transform.position.x;
            foreach (var zone in zones)
            {
                // With the checkpoint's half width of 1, the bike is inside at x 39 to 41, so
                // enter is sent at 39 and exit at 42. The start zone, with half width 5, is left
                // at x 6.
                bool now = Math.Abs(zone.Key.transform.position.x - x) <= zone.Value;
                if (now && inside.Add(zone.Key)) zone.Key.SendMessage("OnTriggerEnter2D", entityTrigger);
                if (!now && inside.Remove(zone.Key)) zone.Key.SendMessage("OnTriggerExit2D", entityTrigger);
            }
            // Sent once, on the first frame where x is at or past the trigger's 60.
            if (!bombContact && x >= bombTrigger.transform.position.x)
            {
                bombContact = true;
                bombTrigger.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(bike));
                // The forces are read right after the message, before the frame step.
                Console.WriteLine($"x={x:F0}: bombs exploded: the crate was pushed by {crate.GetComponent<Rigidbody2D>().totalForce}, the bike by {bike.GetComponent<Rigidbody2D>().totalForce}");
            }

            // The checks below read the state after this step.
            EngineHost.Frame(0.1f);

            // Prints each change of the flag rather than its value every frame.
            if (bike.GetComponent<BikeControl>().useAccelerationStart != accelerationStart)
            {
                accelerationStart = !accelerationStart;
                Console.WriteLine($"x={x:F0}: acceleration start {(accelerationStart ? "on" : "off")}");
            }
            if (GameManager.LastCheckpointID != checkpointId)
            {
                checkpointId = GameManager.LastCheckpointID;
                Console.WriteLine($"x={x:F0}: checkpoint {checkpointId} reached at {GameManager.LastCheckpointPosition}, its flag runs at speed {pole.GetComponent<Animator>().speed}");
            }
            // Destroyed objects compare equal to null through UnityEngine.Object's equality, so
            // this fires once all three are gone. bombsReported keeps it to one line.
            if (!bombsReported && bombs[0] == null && bombs[1] == null && bombTrigger == null)
            {
                bombsReported = true;
                Console.WriteLine($"x={x:F0}: both bombs and their trigger removed");
            }
            // Prints at x 0, 24, 49, 74 and 99, and at the last frame, x 108.
            if (frame % 25 == 0 || frame == 109)
            {
                Console.WriteLine($"x={x:F0}: bars player {meter.barPlayer.preferredWidth:F1}, AI {meter.barAi.preferredWidth:F1}");
            }
            // The bikes move after the checks, so frames 0 and 1 both run at x 0. The AI gains 0.8
            // a frame and is at 86.4 when the player is at 108.
            if (frame > 0)
            {
                bike.transform.position += new Vector3(1f, 0, 0);
                ai.transform.position += new Vector3(0.8f, 0, 0);
            }
        }
    }
}
