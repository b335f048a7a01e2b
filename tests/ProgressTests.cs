/*
 * Checks progress panels that show star totals, player titles, level locks and gift states from
 * the best-star data that SetBestStars writes. Each panel is built as a tree of named children
 * before its behaviour is added. Frames are then run so its start and update code takes effect.
 * Two cases share DataManager.StarsToAnimate: the stars panel adds to it as it animates, and the
 * user info panel counts it down while raising its displayed total. The gift box case reads its
 * state from DataManager.FirstLaunchTimestamp and the best stars.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ProgressTests : EngineTest
{
    [Fact]
    public void StarCountsAndXPTitleStayCurrent()
    {
        GameObject garage = Make("GarageStars");
        // The count text sits under StarsBasePanel and then StarsPanel, and best stars of 3 and 2
        // must show "5" as soon as the behaviour is added.
        var count = Add<Text>("StarsCount", Make("StarsPanel", Make("StarsBasePanel", garage.transform).transform).transform);
        SetBestStars(3, 2);
        garage.AddComponent<GarageStarsBehaviour>();
        Assert.Equal("5", count.text);

        GameObject info = Make("LevelsInfo");
        var title = Add<Text>("TitleText", info.transform);
        var progress = Add<Text>("ProgressText", info.transform);
        info.AddComponent<LevelsInfoPanelBehaviour>();
        Frames(1);
        Assert.Equal(("'Rookie'", "5/36"), (title.text, progress.text));

        // Raising the stars to 3 + 3 + 1 = 7 and the XP level to 9 must update both texts on the
        // next frame. Re-enabling the garage must refresh its count to 7.
        SetBestStars(3, 3, 1);
        DataManager.PlayerXPLevel = 9;
        Frames(1);
        Assert.Equal(("'Legend'", "7/36"), (title.text, progress.text));
        garage.SetActive(false);
        garage.SetActive(true);
        Assert.Equal("7", count.text);
    }

    /// <summary>
    /// Builds one star whose grey and lit images are child objects, which the panel switches on and
    /// off.
    /// </summary>
    private static StarObjectBehaviour MakeStar(string name, Transform parent)
    {
        GameObject star = Make(name, parent);
        Add<Image>("GreyStar", star.transform);
        Add<Image>("Star", star.transform);
        return star.AddComponent<StarObjectBehaviour>();
    }

    [Fact]
    public void StarsPanelLightsStarsAndQueuesTheAnimatedOnes()
    {
        GameObject panel = Make("StarsPanel");
        var stars = new[] { MakeStar("StarObject1", panel.transform), MakeStar("StarObject2", panel.transform), MakeStar("StarObject3", panel.transform) };
        var starsPanel = panel.AddComponent<StarsPanelBehaviour>();
        Func<int, bool> lit = i => stars[i].transform.Find("Star").gameObject.activeSelf;
        Func<int, bool> grey = i => stars[i].transform.Find("GreyStar").gameObject.activeSelf;

        starsPanel.SetStars(2);
        Assert.Equal((true, true, false), (lit(0), lit(1), lit(2)));
        Assert.Equal((false, false, true), (grey(0), grey(1), grey(2)));
        // With the second argument true, asking for 5 stars still leaves the third star unlit.
        starsPanel.SetStars(5, true);
        Assert.False(lit(2));

        // The coroutine is stepped by hand. Its first step waits 0.5 seconds with only the first
        // star lit and StarsToAnimate at 1. Two more steps light the second star and raise the
        // counter to 2, and the next step ends it.
        IEnumerator animation = starsPanel.animStars(2);
        Assert.True(animation.MoveNext());
        Assert.Equal(0.5f, ((WaitForSeconds)animation.Current).seconds);
        Assert.Equal((true, false, true), (lit(0), lit(1), grey(1)));
        Assert.Equal(1, DataManager.StarsToAnimate);
        animation.MoveNext();
        animation.MoveNext();
        Assert.Equal((true, true, false), (lit(0), lit(1), lit(2)));
        Assert.True(grey(0) && grey(2));
        Assert.Equal(2, DataManager.StarsToAnimate);
        Assert.False(animation.MoveNext());

        // Ten frames let the lit second star's scale settle at one.
        Frames(10);
        Near(Vector3.one, stars[1].transform.Find("Star").localScale);
    }

    [Fact]
    public void UserInfoCountsUpTheQueuedStars()
    {
        GameObject panel = Make("UserInfo");
        Transform basePanel = Make("StarsBasePanel", panel.transform).transform;
        Transform starsPanel = Make("StarsPanel", basePanel).transform;
        Make("Star", starsPanel);
        var count = Add<Text>("StarsCount", starsPanel);
        // The glint sits inside a mask at a 100 by 20 size, and its Fx_Glint child is the object
        // whose x position the test reads.
        var glint = Make("Glint", Make("Mask", basePanel).transform, typeof(RectTransform));
        ((RectTransform)glint.transform).sizeDelta = new Vector2(100, 20);
        Transform fx = Make("Fx_Glint", glint.transform).transform;
        SetBestStars(3, 2);
        // With best stars of 3 and 2 and level 2 last selected, the panel starts at 3, two short
        // of the total.
        LevelLineupManager.data.LastSelectedButtonID = "2";
        panel.AddComponent<UserInfoPanelBehaviour>();
        Assert.Equal("3/36", count.text);

        // Each queued star is counted down: after 2 frames one is left, after 6 the text reads 4,
        // and after 11 it reads 5 with none left.
        DataManager.StarsToAnimate = 2;
        Frames(2);
        Assert.Equal(0, fx.localPosition.x);
        Assert.Equal(1, DataManager.StarsToAnimate);
        Frames(4);
        Assert.Equal("4/36", count.text);
        Frames(5);
        Assert.Equal("5/36", count.text);
        Assert.Equal(0, DataManager.StarsToAnimate);

        // Marking the level's star animation as shown keeps the count at 5 when the panel is
        // enabled again.
        LevelLineupManager.data.Levels[1].LevelCollected.StarsAnimationShown = true;
        panel.SetActive(false);
        panel.SetActive(true);
        Assert.Equal("5/36", count.text);
    }

    [Fact]
    public void LevelInfoShowsCoinsAndDifficulty()
    {
        GameObject panel = Make("LevelInfo");
        var difficulty = Add<Text>("Text", Make("DifficultyPanel", panel.transform).transform);
        var coins = Add<Text>("Text", Make("CoinPanel", panel.transform).transform);
        Transform coinPanel = coins.transform.parent;
        // The coin panel starts at y 20. Easy and Medium are expected to move it to 30 with blank
        // text. Hard and Extreme are expected to put it at 20 and show their name in red.
        coinPanel.localPosition = new Vector3(5, 20, 0);
        // The panel is inactive while the behaviour is added and while Easy is set, so the setters
        // must work before the panel is enabled.
        panel.SetActive(false);
        var info = panel.AddComponent<LevelInfoPanelBehaviour>();
        info.SetCoint(250);
        Assert.Equal("250", coins.text);

        info.SetDifficulty(RaceDifficultyLevel.Easy);
        Assert.Equal((string.Empty, Color.green, 30f), (difficulty.text, difficulty.color, coinPanel.localPosition.y));
        panel.SetActive(true);
        info.SetDifficulty(RaceDifficultyLevel.Medium);
        Assert.Equal((string.Empty, Color.yellow, 30f), (difficulty.text, difficulty.color, coinPanel.localPosition.y));
        info.SetDifficulty(RaceDifficultyLevel.Hard);
        Assert.Equal(("Hard", Color.red, 20f), (difficulty.text, difficulty.color, coinPanel.localPosition.y));
        info.SetDifficulty(RaceDifficultyLevel.Extreme);
        Assert.Equal(("Extreme", Color.red, 20f), (difficulty.text, difficulty.color, coinPanel.localPosition.y));
    }

    /// <summary>
    /// Builds a levels screen: a 500 by 1000 scroll view over 3000-high content that starts at y
    /// 50. It holds one button per level, named by its button id and placed 200 apart from y -100.
    /// </summary>
    private static RectTransform MakeLevelsScreen()
    {
        GameObject screen = Make("Levels");
        GameObject scrollView = Make("ScrollView", screen.transform, typeof(RectTransform), typeof(ScrollRect), typeof(ScrollViewTweenBehaviour), typeof(ScrollViewChildsBehaviour));
        ((RectTransform)scrollView.transform).sizeDelta = new Vector2(500, 1000);
        var content = (RectTransform)Make("Content", scrollView.transform, typeof(RectTransform)).transform;
        content.sizeDelta = new Vector2(500, 3000);
        content.localPosition = new Vector3(0, 50, 0);
        scrollView.GetComponent<ScrollRect>().content = content;
        Transform levelsPanel = Make("LevelsPanel", content).transform;
        for (int i = 0; i < LevelLineupManager.data.GetLevelCount(); i++)
        {
            string id = LevelLineupManager.data.Levels[i].ButtonID;
            Make("Pooler_LevelButton_" + id, levelsPanel, typeof(RectTransform), typeof(Button)).transform.localPosition = new Vector3(0, -100 - 200 * i, 0);
        }
        screen.AddComponent<SPLevelsBehaviour>();
        return content;
    }

    [Fact]
    public void LevelsScreenScrollsToTheNextLevelAndLocksButtons()
    {
        // Screen height and the last selected id decide the content position. With id 3 and best
        // stars of 3 and 2 it is expected at 320, an empty id leaves it at 0, and MP2 gives 50.
        Screen.height = 1000;
        SetBestStars(3, 2);
        LevelLineupManager.data.LastSelectedButtonID = "3";
        RectTransform content = MakeLevelsScreen();
        Assert.Equal(320f, content.anchoredPosition.y);
        Transform panel = content.Find("LevelsPanel");
        Func<string, bool> open = id => panel.Find("Pooler_LevelButton_" + id).GetComponent<Button>().interactable;
        Assert.Equal((true, true, false, true, false), (open("3"), open("MP1"), open("4"), open("MP1"), open("MP2")));

        LevelLineupManager.data.LastSelectedButtonID = string.Empty;
        Assert.Equal(0f, MakeLevelsScreen().anchoredPosition.y);
        LevelLineupManager.data.LastSelectedButtonID = "MP2";
        Assert.Equal(50f, MakeLevelsScreen().anchoredPosition.y);
    }

    [Fact]
    public void GiftBoxStateFollowsItsLevelAndTime()
    {
        var gift = new GiftBoxStateComponent();
        Assert.Equal(GiftState.Hidden, gift.State);
        Assert.False(gift.Init("no_such_gift"));
        Assert.False(gift.Init(string.Empty));
        Assert.Equal(GiftState.Hidden, gift.State);

        // First launch 10 hours ago with 37.9 to 38 hours left means the gift is expected to stay
        // locked until 48 hours after first launch. Meeting its star needs makes it available
        // before then.
        DataManager.FirstLaunchTimestamp = DateTime.Now.AddHours(-10);
        Assert.True(gift.Init("gift_1"));
        Assert.Equal(GiftState.Locked, gift.State);
        Assert.InRange(gift.TimeLeft.TotalHours, 37.9, 38);
        SetBestStars(3, 1);
        Assert.Equal(GiftState.Available, gift.State);

        // Removing the stars and moving first launch 49 hours back, past that 48-hour point, is
        // expected to report the gift as expired.
        SetBestStars(0, 0);
        DataManager.FirstLaunchTimestamp = DateTime.Now.AddHours(-49);
        Assert.Equal(GiftState.Expired, gift.State);
        Assert.Equal(GiftState.Collected, gift.State);
        // Deinit returns the component to Hidden, after which it can be started again with another
        // gift.
        gift.Deinit();
        Assert.Equal(GiftState.Hidden, gift.State);

        Assert.True(gift.Init("gift_2"));
        // gift_2 becomes available with four levels at 3 stars, and marking its usage record as
        // used reports it collected.
        SetBestStars(3, 3, 3, 3);
        Assert.Equal(GiftState.Available, gift.State);
        gift.UsageRecord.MarkUsed();
        Assert.Equal(GiftState.Collected, gift.State);
    }
}
