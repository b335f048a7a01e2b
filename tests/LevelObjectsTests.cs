/*
 * Checks that level-object settings components copy JSON values onto the behaviours and bodies of
 * their child objects, and that Save reads those values back from the children. Most cases build a
 * root with a child through the shared Make and Add helpers. They send OnValidate so the settings
 * component binds to its child, then call Load and Save directly. Later cases cover bullet time,
 * doubled coins, a checkpoint trigger and a start zone. Their reactions are driven by SendMessage
 * with hand-made colliders rather than by physics.
 */
using jalnemex.SimpleJSON;
using UnityEngine;
using Xunit;

public class LevelObjectsTests : EngineTest
{
    [Fact]
    public void BarrelSettingsLoadSaveAndReachTheBarrel()
    {
        GameObject root = Make("Barrel");
        GameObject child = Make("Body", root.transform, typeof(Rigidbody2D), typeof(BarrelBehaviour));
        var barrel = root.AddComponent<PSBarrel>();
        // OnValidate is sent by hand so the component binds to the child body before any Load, and
        // after it the body mass is expected to be 0.1.
        root.SendMessage("OnValidate");
        Assert.Equal(0.1f, child.GetComponent<Rigidbody2D>().mass);

        var node = new JSONClass();
        node["lifeAfterCollision"].AsFloat = 2.5f;
        node["mass"].AsFloat = 3f;
        node["layer"].AsInt = 8;
        barrel.Load(node);
        Assert.Equal(2.5f, child.GetComponent<BarrelBehaviour>().lifeAfterCollision);
        Assert.Equal(3f, child.GetComponent<Rigidbody2D>().mass);
        Assert.Equal(8, child.layer);

        // A node holding only lifeAfterCollision must leave mass and layer as the earlier Load set
        // them, so absent keys are skipped rather than reset to zero.
        var partial = new JSONClass();
        partial["lifeAfterCollision"].AsFloat = 1f;
        barrel.Load(partial);
        Assert.Equal(3f, child.GetComponent<Rigidbody2D>().mass);
        Assert.Equal(8, child.layer);

        // The root's own layer is changed to 4 so that a saved layer of 8 proves Save reads the
        // child's layer, not the root's.
        root.layer = 4;
        JSONClass saved = barrel.Save();
        Assert.Equal(8, saved["layer"].AsInt);
        // The saved node is loaded into a fresh barrel for a full round trip: 1 comes from the
        // partial load, while 3 and 8 survive from the first load.
        var copy = Make("Copy");
        Make("Body", copy.transform, typeof(Rigidbody2D), typeof(BarrelBehaviour));
        var copyBarrel = copy.AddComponent<PSBarrel>();
        copy.SendMessage("OnValidate");
        copyBarrel.Load(saved);
        Assert.Equal(1f, copy.transform.GetComponentInChildren<BarrelBehaviour>().lifeAfterCollision);
        Assert.Equal(3f, copy.transform.GetComponentInChildren<Rigidbody2D>().mass);
        Assert.Equal(8, copy.transform.GetComponentInChildren<BarrelBehaviour>().gameObject.layer);
    }

    [Fact]
    public void LauncherMoneyAndCrateSettingsReachTheirChildren()
    {
        GameObject launcherRoot = Make("Launcher");
        var launcher = Add<LauncherBehaviour>("Pad", launcherRoot.transform);
        var psLauncher = launcherRoot.AddComponent<PSLauncher>();
        launcherRoot.SendMessage("OnValidate");
        Assert.Equal(100f, launcher.force);
        var node = new JSONClass();
        node["force"].AsFloat = 250f;
        node["layer"].AsInt = 9;
        psLauncher.Load(node);
        Assert.Equal(250f, launcher.force);
        Assert.Equal(9, launcher.gameObject.layer);
        // Both values read back from Save must match what Load wrote to the pad: force 250 and
        // layer 9.
        Assert.Equal((250f, 9), (psLauncher.Save()["force"].AsFloat, psLauncher.Save()["layer"].AsInt));

        GameObject moneyRoot = Make("Money");
        var money = Add<MoneyBehaviour>("Coin", moneyRoot.transform);
        var psMoney = moneyRoot.AddComponent<PSMoney>();
        moneyRoot.SendMessage("OnValidate");
        var amount = new JSONClass();
        amount["amount"].AsInt = 25;
        psMoney.Load(amount);
        Assert.Equal(25, money.Amount);
        // The amount node carries no layer key, so the coin keeps its default layer 0.
        Assert.Equal(0, money.gameObject.layer);
        // An empty node must keep the amount at 25, and since the root layer of 3 does not show up
        // in the saved layer, Save reads the coin's layer.
        psMoney.Load(new JSONClass());
        moneyRoot.layer = 3;
        Assert.Equal((25, 0), (psMoney.Save()["amount"].AsInt, psMoney.Save()["layer"].AsInt));

        GameObject crateRoot = Make("Crate");
        var crate = Add<CrateBehaviour>("Box", crateRoot.transform);
        var psCrate = crateRoot.AddComponent<PSCrate>();
        // PSCrate gets no OnValidate message here; one frame is run instead, and the root scale of
        // 1.2 is checked after it.
        Frames(1);
        Assert.Equal(1.2f, crateRoot.transform.localScale.x);
        var count = new JSONClass();
        count["count"].AsInt = 4;
        psCrate.Load(count);
        // Loading an empty node after count 4 must leave the crate's count at 4.
        psCrate.Load(new JSONClass());
        Assert.Equal(4, crate.count);
        Assert.Equal(4, psCrate.Save()["count"].AsInt);
    }

    [Fact]
    public void BulletTimeAndCoinX2KeepTheirValue()
    {
        var bulletTime = Add<PSBulletTime>("BulletTime");
        bulletTime.time = 2.5f;
        var restored = Add<PSBulletTime>("Restored");
        restored.Load(bulletTime.Save());
        Assert.Equal(2.5f, restored.time);

        var coins = Add<CoinX2Behaviour>("CoinX2");
        coins.coinAmount = 300;
        var other = Add<CoinX2Behaviour>("Other");
        // An empty node gives the default coin amount of 100, and loading a saved node then
        // restores 300.
        other.Load(new JSONClass());
        Assert.Equal(100, other.coinAmount);
        other.Load(coins.Save());
        Assert.Equal(300, other.coinAmount);
    }

    [Fact]
    public void BulletTimeOffRestoresTheTimeScale()
    {
        var bulletTime = Add<PSBulletTime>("BulletTime");
        // The time scale is slowed to 0.3 by hand, so the return to 1 can only come from
        // TurnOffBulletTime.
        Time.timeScale = 0.3f;
        bulletTime.gameObject.SendMessage("TurnOffBulletTime");
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void CheckpointReportsThePlayersTriggerAndRaisesItsPole()
    {
        GameObject checkpoint = Make("Checkpoint");
        checkpoint.transform.position = new Vector3(40, 2, 0);
        var psCheckpoint = checkpoint.AddComponent<PSCheckpoint>();
        var node = new JSONClass();
        // The id loaded here is what a valid trigger later writes to GameManager.LastCheckpointID.
        node["id"].AsInt = 3;
        psCheckpoint.Load(node);
        var pole = Make("Pole", checkpoint.transform, typeof(Animator), typeof(CheckpointPoleBehaviour)).GetComponent<CheckpointPoleBehaviour>();
        // The two poles have different groups, so the test can show that only the Group_3 pole's
        // animator speed rises to 1.
        pole.group = CheckpointGroup.Group_3;
        var otherPole = Make("Pole", checkpoint.transform, typeof(Animator), typeof(CheckpointPoleBehaviour)).GetComponent<CheckpointPoleBehaviour>();
        otherPole.group = CheckpointGroup.Group_4;

        GameObject bike = Make("Bike");
        bike.tag = "Player";
        var wheel = Add<Collider2D>("Wheel", bike.transform);
        var trigger = Add<Collider2D>("entity_trigger", bike.transform);
        // Two entries must not record the checkpoint: a player collider not named entity_trigger,
        // and an entity_trigger on an untagged object. The id therefore stays 0.
        GameManager.LastCheckpointID = 0;
        checkpoint.SendMessage("OnTriggerEnter2D", wheel);
        checkpoint.SendMessage("OnTriggerEnter2D", Add<Collider2D>("entity_trigger", Make("AI").transform));
        Assert.Equal(0, GameManager.LastCheckpointID);
        Assert.Equal(0f, pole.anim.speed);

        checkpoint.SendMessage("OnTriggerEnter2D", trigger);
        Assert.Equal(3, GameManager.LastCheckpointID);
        Assert.Equal(new Vector3(40, 2, 0), GameManager.LastCheckpointPosition);
        Assert.True(psCheckpoint.visited);
        Assert.Equal(1f, pole.anim.speed);
        Assert.Equal(0f, otherPole.anim.speed);

        // Clearing the id and entering again must bring it back to 3, so an already visited
        // checkpoint still reports the player; Reset then clears visited.
        GameManager.LastCheckpointID = 0;
        checkpoint.SendMessage("OnTriggerEnter2D", trigger);
        Assert.Equal(3, GameManager.LastCheckpointID);
        psCheckpoint.Reset();
        Assert.False(psCheckpoint.visited);
    }

    [Fact]
    public void StartZoneHoldsAccelerationStartWhileTheTriggerIsInside()
    {
        GameObject bike = Make("Bike", null, typeof(BikeControl));
        bike.tag = "Player";
        var trigger = Add<Collider2D>("entity_trigger", bike.transform);
        var wheel = Add<Collider2D>("Wheel", bike.transform);
        var start = Add<PSStart>("StartZone");
        // Only the player's entity_trigger toggles useAccelerationStart. The wheel's enter and
        // exit leave it unchanged, and the trigger's exit clears it.
        start.gameObject.SendMessage("OnTriggerEnter2D", wheel);
        Assert.False(bike.GetComponent<BikeControl>().useAccelerationStart);
        start.gameObject.SendMessage("OnTriggerEnter2D", trigger);
        Assert.True(bike.GetComponent<BikeControl>().useAccelerationStart);
        start.gameObject.SendMessage("OnTriggerExit2D", wheel);
        Assert.True(bike.GetComponent<BikeControl>().useAccelerationStart);
        start.gameObject.SendMessage("OnTriggerExit2D", trigger);
        Assert.False(bike.GetComponent<BikeControl>().useAccelerationStart);
    }
}
