/*
 * Checks the game's scene scripts one at a time. Each test builds objects with the base class's
 * Make and Add, sets the script's fields, and then steps frames (0.1 s each unless given) or calls
 * handlers and sends messages. It compares positions, angles, scales, forces, animator parameters
 * and callback order with worked values. Float checks go through Near, which must agree to three
 * decimal places, so each expected number below is exact to that precision. The base constructor
 * clears the host and game data before every test, so no test sees another's objects.
 */
using DG.Tweening;
using GooglePlayGames.BasicApi;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class EngineScriptsTests : EngineTest
{
    [Fact]
    public void AccelerometerTiltTurnsAboutZ()
    {
        // With smoothing off, a sideways reading of 0.5 is expected to turn the bike to -45
        // degrees, which is x times -90.
        Input.acceleration = new Vector3(0.5f, 0, 0);
        var tilt = Add<AccelerometerInputTest>("Bike");
        tilt.useLerp = false;
        Frames(1);
        Near(-45f, tilt.transform.localEulerAngles.z);

        // At -0.005, a plain x times -90 would give 0.45, which Near rejects, so readings this
        // small are expected to give no turn at all.
        Input.acceleration = new Vector3(-0.005f, 0, 0);
        Frames(1);
        Near(0f, tilt.transform.localEulerAngles.z);

        // With smoothing on, the filtered value 0.8 is expected to move a sixtieth of the way
        // toward 0.2 in one frame: 0.8 - 0.01 = 0.79, and 0.79 times -90 gives -71.1 degrees.
        Input.acceleration = new Vector3(0.2f, 0, 0);
        tilt.useLerp = true;
        tilt.lowPassValueX = 0.8f;
        Frames(1);
        Near(-(0.8f + (0.2f - 0.8f) / 60f) * 90f, tilt.transform.localEulerAngles.z);
    }

    [Fact]
    public void AnimationWaveSwaysAboutZ()
    {
        var wave = Add<AnimationWave>("Flag");
        wave.intensity = 10;
        wave.rate = 1;
        // Five frames of 0.1 s make 0.5 s, so with rate 1 and intensity 10 the sway is sin(0.5) x
        // 10, about 4.79 degrees; 35 frames in all give sin(3.5) x 10, about -3.51.
        Frames(5);
        Near(Mathf.Sin(0.5f) * 10, wave.transform.localRotation.eulerAngles.z);
        Frames(30);
        Near(Mathf.Sin(3.5f) * 10, wave.transform.localRotation.eulerAngles.z);
    }

    [Fact]
    public void BasicsMoveTheCubesAndYoyoBack()
    {
        var basics = Add<Basics>("Basics");
        basics.cubeA = Make("A").transform;
        basics.cubeB = Make("B").transform;
        basics.cubeB.position = new Vector3(1, 0, 0);
        // Two quarter-second frames make 0.5 s. Cube A is expected at (-1, 1, 0), and cube B,
        // starting at (1, 0, 0), at (0, 1, 0). After 1 s cube A reaches (-2, 2, 0), and after 2 s
        // both are back where they began.
        Frames(2, 0.25f);
        Near(new Vector3(-1, 1, 0), basics.cubeA.position);
        Near(new Vector3(0, 1, 0), basics.cubeB.position);
        Frames(2, 0.25f);
        Near(new Vector3(-2, 2, 0), basics.cubeA.position);
        Frames(4, 0.25f);
        Near(new Vector3(0, 0, 0), basics.cubeA.position);
        Near(new Vector3(1, 0, 0), basics.cubeB.position);
    }

    [Fact]
    public void SequencesMoveRotateScaleThenReturn()
    {
        var sequences = Add<Sequences>("Sequences");
        Transform target = sequences.target = Make("Target").transform;
        // After 1 s the target is expected raised to y 2, turned 135 degrees about y and moved to
        // x 2, with scale y still 1. After 2 s it is squashed to 0.2 at x 4, and by 8 s every
        // change has been undone.
        Frames(4, 0.25f);
        Near(2f, target.position.y);
        Near(135f, target.localEulerAngles.y);
        Near(1f, target.localScale.y);
        Near(2f, target.position.x);
        Frames(4, 0.25f);
        Near(0.2f, target.localScale.y);
        Near(4f, target.position.x);
        Frames(24, 0.25f);
        Near(Vector3.zero, target.position);
        Near(Vector3.one, target.localScale);
        Near(0f, target.localEulerAngles.y);
    }

    [Fact]
    public void ButtonPressShrinksAndReleaseRestores()
    {
        var press = Add<ButtonPressAnimation>("Button");
        // The scale of 3 set here is expected to be put back to one just by turning the object off
        // and on again.
        press.transform.localScale = new Vector3(3, 3, 3);
        press.gameObject.SetActive(false);
        press.gameObject.SetActive(true);
        Near(Vector3.one, press.transform.localScale);

        press.OnPointerDown(null);
        Frames(1);
        Near(new Vector3(0.92f, 0.92f, 1f), press.transform.localScale);
        // Releasing and pressing again before a frame passes must leave the pressed scale at 0.92
        // rather than restarting from one; z stays 1 throughout.
        press.OnPointerUp(null);
        press.OnPointerDown(null);
        Frames(1);
        Near(new Vector3(0.92f, 0.92f, 1f), press.transform.localScale);
        press.OnPointerUp(null);
        Frames(1);
        Near(Vector3.one, press.transform.localScale);
    }

    [Fact]
    public void PopInGrowsPastOneTwoThenSettlesAtOne()
    {
        // Built with a RectTransform, the popup starts at scale 0. Over 20 frames (2 s) its x
        // scale must pass 1.2 at some frame and end at exactly 1, which is checked without
        // tolerance.
        var pop = Make("Popup", null, typeof(RectTransform)).AddComponent<PopInBehaviour>();
        pop.ScalingAmount = 0.1f;
        Near(0f, pop.transform.localScale.x);
        float largest = 0f;
        for (int i = 0; i < 20; i++)
        {
            Frames(1);
            largest = Mathf.Max(largest, pop.transform.localScale.x);
        }
        Assert.True(largest > 1.2f);
        Assert.Equal(1f, pop.transform.localScale.x);
        Assert.Equal(1f, pop.transform.localScale.y);
    }

    [Fact]
    public void BombTriggerExplodesBombsOnceAndPushesBodies()
    {
        var trigger = Add<BombTrigger>("BombTrigger");
        var first = Add<BombExplosion>("Bomb1");
        var second = Add<BombExplosion>("Bomb2");
        second.transform.position = new Vector3(20, 0, 0);
        // The second bomb sits 20 units away and has a negative lifetime, and it is expected to
        // outlive the first bomb's one-second lifetime.
        second.lifeAfterExplosion = -1f;
        trigger.bombs = new[] { first.transform, second.transform };
        first.lifeAfterExplosion = 1f;
        trigger.lifeAfterExplosion = 1f;

        // The crate at (4, -5) should be pushed. The sensor's trigger collider should leave its
        // body untouched, and the wall has no Rigidbody2D to push.
        GameObject crate = Make("Crate", null, typeof(Rigidbody2D), typeof(Collider2D));
        crate.transform.position = new Vector3(4, -5, 0);
        GameObject sensor = Make("Sensor", null, typeof(Rigidbody2D), typeof(Collider2D));
        sensor.GetComponent<Collider2D>().isTrigger = true;
        GameObject wall = Make("Wall", null, typeof(Collider2D));

        // A collision from an object not tagged Player must set off nothing.
        trigger.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(Make("Rock")));
        Assert.Equal(Vector2.zero, crate.GetComponent<Rigidbody2D>().totalForce);

        GameObject bike = Make("Bike", null, typeof(Rigidbody2D));
        bike.tag = "Player";
        bike.transform.position = new Vector3(-4, 0, 0);
        // The bike's only collider sits on a child, so a push can reach the bike's body only
        // through attachedRigidbody walking up to the parent.
        Make("Wheel", bike.transform, typeof(Collider2D));
        trigger.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(bike));
        // Two collisions must add the force of one explosion: the crate gets (60, -50), and the
        // bike, at (-4, 0), gets (-60, 100).
        trigger.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(bike));
        Vector2 push = crate.GetComponent<Rigidbody2D>().totalForce;
        Near(60f, push.x);
        Near(-50f, push.y);
        Assert.Equal(Vector2.zero, sensor.GetComponent<Rigidbody2D>().totalForce);
        Near(-60f, bike.GetComponent<Rigidbody2D>().totalForce.x);
        Near(100f, bike.GetComponent<Rigidbody2D>().totalForce.y);

        // Nine frames make 0.9 s, inside the one-second lifetime, so the first bomb and the
        // trigger still exist. At 1.1 s both must compare equal to null, while the second bomb and
        // the untouched wall remain.
        Frames(9);
        Assert.True(first != null && trigger != null);
        Frames(2);
        Assert.True(first == null && trigger == null);
        Assert.True(second != null && wall != null);
    }

    [Fact]
    public void SpringTracksRiderAndBikePartsOnly()
    {
        var spring = Add<SpringCollision>("Spring");
        var wheel = Add<Collider2D>("Wheel");
        wheel.tag = "bike-part";
        var rock = Add<Collider2D>("Rock");

        // An untagged collider must change neither flag, whether it enters or stays.
        spring.gameObject.SendMessage("OnTriggerEnter2D", rock);
        spring.gameObject.SendMessage("OnTriggerStay2D", rock);
        Assert.False(spring.collisionEntered || spring.colliding);

        // A bike-part entering sets only collisionEntered; colliding and collName wait for a stay
        // message.
        spring.gameObject.SendMessage("OnTriggerEnter2D", wheel);
        Assert.True(spring.collisionEntered);
        Assert.False(spring.colliding);
        spring.gameObject.SendMessage("OnTriggerStay2D", wheel);
        Assert.True(spring.colliding);
        Assert.Equal("Wheel", spring.collName);
        // An exit by a collider other than the tracked one must not clear the state. The wheel's
        // own exit clears both flags and empties collName.
        spring.gameObject.SendMessage("OnTriggerExit2D", rock);
        Assert.True(spring.colliding);
        spring.gameObject.SendMessage("OnTriggerExit2D", wheel);
        Assert.False(spring.collisionEntered || spring.colliding);
        Assert.Equal(string.Empty, spring.collName);
    }

    [Fact]
    public void ControlButtonsCallTheirActions()
    {
        var control = Add<OnScreenControlButton>("Throttle");
        Make("Icon", control.transform);
        GameObject highlight = Make("Highlight", control.transform);
        highlight.SetActive(false);
        // With no actions assigned, pressing must not show the highlight, which starts off.
        control.OnPointerDown(null);
        Assert.False(highlight.activeSelf);

        var calls = new List<string>();
        control.downAction = () => calls.Add("down");
        control.upAction = () => calls.Add("up");
        // Once both actions are set, press and release show and hide the highlight child and
        // record down, then up.
        control.OnPointerDown(null);
        Assert.True(highlight.activeSelf);
        control.OnPointerUp(null);
        Assert.False(highlight.activeSelf);

        var up = Add<PointerUpHandler>("Pause");
        // Releasing with no callback must neither throw nor record anything.
        up.OnPointerUp(null);
        up.Callback = () => calls.Add("released");
        up.OnPointerUp(null);

        var colour = Add<UIButtonColorDelegate>("Red");
        // A click before a delegate is set is ignored. After that, the delegate gets the button's
        // colour, red, whose r is 1, giving the entry "colour 1".
        colour.gameObject.SendMessage("OnClick");
        colour.color = Color.red;
        colour.buttonDelegate = c => calls.Add("colour " + c.r);
        colour.gameObject.SendMessage("OnClick");
        Assert.Equal(new[] { "down", "up", "released", "colour 1" }, calls);
    }

    [Fact]
    public void CollectedCoinHidesBeforeCallingBack()
    {
        GameObject coin = Make("Coin", null, typeof(Animator), typeof(CoinCollectBehavior));
        coin.SetActive(false);
        bool? activeInCallback = null;
        // Collect is expected to switch the inactive coin on. When its animation reports
        // completion, the coin is switched off before the callback runs, so the callback sees
        // activeSelf false.
        coin.GetComponent<CoinCollectBehavior>().Collect(c => activeInCallback = c.activeSelf);
        Assert.True(coin.activeSelf);
        coin.SendMessage("AnimationCompleted");
        Assert.False(coin.activeSelf);
        Assert.False(activeInCallback);
    }

    [Fact]
    public void CheckpointPoleWaitsForActivateUnderAParent()
    {
        GameObject loose = Make("Pole", null, typeof(Animator), typeof(CheckpointPoleBehaviour));
        // A fresh pole's animator must be stopped, and Activate must leave it stopped while the
        // pole has no parent.
        Assert.Equal(0f, loose.GetComponent<Animator>().speed);
        loose.GetComponent<CheckpointPoleBehaviour>().Activate();
        Assert.Equal(0f, loose.GetComponent<Animator>().speed);

        GameObject pole = Make("Pole", Make("Checkpoint").transform, typeof(Animator), typeof(CheckpointPoleBehaviour));
        var anim = pole.GetComponent<Animator>();
        pole.GetComponent<CheckpointPoleBehaviour>().Activate();
        Assert.Equal(1f, anim.speed);
        // Reset must stop the animator again and play the Checkpoint state from time 0, read back
        // through the state the Animator records from Play.
        pole.GetComponent<CheckpointPoleBehaviour>().Reset();
        Assert.Equal(0f, anim.speed);
        Assert.True(anim.GetCurrentAnimatorStateInfo(0).IsName("Checkpoint"));
        Assert.Equal(0f, anim.GetCurrentAnimatorStateInfo(0).normalizedTime);
    }

    [Fact]
    public void UnlockEffectAndGiftBoxAnimationsReachTheirListeners()
    {
        GameObject effect = Make("Effect", null, typeof(Animator), typeof(UnlockEffectBehaviour));
        // Unlock and Upgrade each set their own trigger, which reads back as a true bool.
        effect.GetComponent<UnlockEffectBehaviour>().Unlock();
        effect.GetComponent<UnlockEffectBehaviour>().Upgrade();
        Assert.True(effect.GetComponent<Animator>().GetBool("Purchase") && effect.GetComponent<Animator>().GetBool("Upgrade"));

        GameObject box = Make("Gift", null, typeof(Animator), typeof(GiftBoxAnimationBehaviour), typeof(GiftBoxAvailableBehaviour));
        var anim = box.GetComponent<Animator>();
        var gift = box.GetComponent<GiftBoxAnimationBehaviour>();
        var events = new List<string>();
        gift.OnOpeningShown = () => events.Add("opened");
        gift.OnUnlockingCompleted = () => events.Add("unlocked");
        // The second Open comes before the box's opening and unlocking have been shown, and it
        // must leave the Open trigger off; a fresh box's first Open does set it.
        gift.Available = true;
        Assert.True(anim.GetBool("Available"));
        gift.Open();
        anim.ResetTrigger("Open");
        gift.Open();
        Assert.False(anim.GetBool("Open"));
        GameObject otherBox = Make("Gift2", null, typeof(Animator), typeof(GiftBoxAnimationBehaviour));
        otherBox.GetComponent<GiftBoxAnimationBehaviour>().Open();
        Assert.True(otherBox.GetComponent<Animator>().GetBool("Open"));
        // These two animation messages are expected to call OnOpeningShown and
        // OnUnlockingCompleted, after which Open sets its trigger again.
        box.SendMessage("OpeningShown");
        box.SendMessage("UnlockingShown");
        gift.Open();
        Assert.True(anim.GetBool("Open"));
        box.SendMessage("OpeningShown");
        gift.Hide();
        Assert.True(anim.GetBool("Hide"));

        var available = box.GetComponent<GiftBoxAvailableBehaviour>();
        available.OnOpenClicked = () => events.Add("click");
        available.OnPointerClick(null);
        // A disabled component must ignore the click, so "click" is recorded once, last.
        available.enabled = false;
        available.OnPointerClick(null);
        Assert.Equal(new[] { "opened", "unlocked", "opened", "click" }, events);
    }

    [Fact]
    public void RacemeterBarsFollowEachBikeAlongTheTrack()
    {
        // The start zone is at x 0 and the finish at x 100. With the sizes below, half the track
        // is expected to fill 200 of the bar, so the whole track fills 400.
        Make("Start").tag = "StartZone";
        GameObject finish = Make("Finish");
        finish.tag = "Finish";
        finish.transform.position = new Vector3(100, 0, 0);
        GameObject player = Make("Player");
        player.tag = "Player";
        GameObject ai = Make("AI");
        ai.tag = "AI";

        GameObject meterObject = Make("Racemeter", null, typeof(RectTransform));
        ((RectTransform)meterObject.transform).sizeDelta = new Vector2(410, 20);
        var finishImage = (RectTransform)Make("FinishImage", meterObject.transform, typeof(RectTransform)).transform;
        finishImage.sizeDelta = new Vector2(20, 20);
        var meter = meterObject.AddComponent<RacemeterBehavior>();
        meter.imageFinish = finishImage;
        meter.barPlayer = Add<LayoutElement>("PlayerBar", meterObject.transform);
        meter.barAi = Add<LayoutElement>("AiBar", meterObject.transform);
        meter.backwardsSlidingCoefficient = 4f;
        Frames(1);

        player.transform.position = new Vector3(50, 0, 0);
        ai.transform.position = new Vector3(25, 0, 0);
        Frames(1);
        Near(200f, meter.barPlayer.preferredWidth);
        Near(100f, meter.barAi.preferredWidth);

        // Moving the player back two units is expected to give 202, not the 192 a direct mapping
        // would give, with the sliding coefficient 4. The AI's step to 25.05 is expected to leave
        // its bar at 100, while its step to 25.1 below gives 100.4.
        player.transform.position = new Vector3(48, 0, 0);
        ai.transform.position = new Vector3(25.05f, 0, 0);
        Frames(1);
        Near(202f, meter.barPlayer.preferredWidth);
        Near(100f, meter.barAi.preferredWidth);

        // Beyond the finish, the player's bar must stop at 400.
        player.transform.position = new Vector3(130, 0, 0);
        ai.transform.position = new Vector3(25.1f, 0, 0);
        Frames(1);
        Near(400f, meter.barPlayer.preferredWidth);
        Near(100.4f, meter.barAi.preferredWidth);
    }

    [Fact]
    public void TrackPointsSplitMergeAndWrap()
    {
        var points = new List<Vector3>();
        // Eleven points, 0 to 10, make two edges of five each, 0-4 and 5-9; the last point counts
        // in neither.
        for (int i = 0; i < 11; i++) points.Add(new Vector3(i, 0, 0));
        var track = new TrackPoints(points);
        Assert.Equal(5, track.EdgePointCount(1));
        Assert.Equal(10, track.TotalPointCount());
        Assert.Equal(new float[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 }, track.MergeEdges().ConvertAll(p => p.x));
        // A segment takes the same indices from each edge in turn, so 1-2 gives 1, 2 and then 6,
        // 7. From 3 to 4 it runs on past each edge's end back to its start by two points, unless
        // the third argument is false. A start after its end gives nothing.
        Assert.Equal(new float[] { 1, 2, 6, 7 }, track.GetSegment(1, 2).ConvertAll(p => p.x));
        Assert.Equal(new float[] { 3, 4, 0, 1, 8, 9, 5, 6 }, track.GetSegment(3, 4).ConvertAll(p => p.x));
        Assert.Equal(new float[] { 3, 4, 8, 9 }, track.GetSegment(3, 4, false).ConvertAll(p => p.x));
        Assert.Empty(track.GetSegment(5, 1));
    }

    [Fact]
    public void TextureSwapperGivesEachBeamItsTexture()
    {
        var swapper = Add<TextureSwapper>("Lights");
        GameObject beam = Make("Beam", null, typeof(MeshRenderer));
        GameObject bare = Make("Bare", null, typeof(MeshRenderer));
        var texture = new Texture2D();
        // Slot 1 has no beam and slot 2 has no texture. The beam in slot 0 must get the texture as
        // _MainTex, the bare renderer none, and only slot 1 is reported on the console, which is
        // captured and then restored around the frame.
        swapper.spotlightBeam = new[] { beam, null, bare };
        swapper.spotlightTex = new[] { texture, texture, null };
        var output = new System.IO.StringWriter();
        System.IO.TextWriter console = System.Console.Out;
        System.Console.SetOut(output);
        Frames(1);
        System.Console.SetOut(console);
        Assert.Same(texture, beam.GetComponent<MeshRenderer>().material.GetTexture("_MainTex"));
        Assert.Null(bare.GetComponent<MeshRenderer>().material.GetTexture("_MainTex"));
        Assert.Equal("Missing assets for slot #1!", output.ToString().Trim());
    }

    [Fact]
    public void OnlyPositiveStatusesSucceed()
    {
        // Success counts as success; Failed and Timeout do not.
        Assert.True(CommonTypesUtil.StatusIsSuccess(ResponseStatus.Success));
        Assert.False(CommonTypesUtil.StatusIsSuccess(ResponseStatus.Failed));
        Assert.False(CommonTypesUtil.StatusIsSuccess(ResponseStatus.Timeout));
    }
}
