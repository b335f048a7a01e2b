/*
 * Checks the UI screen manager together with the popups and buttons that open, close and swap
 * screens. PutScreen registers a game object under the screens prefab path plus the screen name,
 * after which UIManager can toggle that screen. Popup records are checked to map each PopupType to
 * the screen of the same name and to round-trip through JSON. Other cases drive the brake button,
 * the slider container, the name input popup and the multiplayer leaderboards, using players
 * registered on MultiplayerServer.
 */
using System;
using jalnemex.SimpleJSON;
using MultiplayerServerStandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ScreensTests : EngineTest
{
    private static GameObject PutScreen(GameScreenType screen, GameObject prefab = null)
    {
        // When no prefab is given, an empty object named after the screen is made.
        prefab = prefab ?? Make(screen.ToString());
        EngineHost.PutPrefab(jalnemex.Resources.PREFABS_UI_SCREENS_ + screen, prefab);
        return prefab;
    }

    [Fact]
    public void PopupKindsMapToScreensAndSaveLoadKeepsThem()
    {
        foreach (PopupType type in Enum.GetValues(typeof(PopupType)))
        {
            Assert.Equal(Enum.Parse<GameScreenType>(type.ToString()), new Popup { Type = type }.GetPopupScreenType());
        }
        // A PopupType value outside the enum falls back to the Levels screen.
        Assert.Equal(GameScreenType.Levels, new Popup { Type = (PopupType)99 }.GetPopupScreenType());

        var popup = new Popup { Prefab = "Popups/Shop", Type = PopupType.PopupShop, ScreenType = GameScreenType.Game, priority = PopupPriority.High, Param = "coins" };
        var loaded = new Popup();
        loaded.Load(popup.Save());
        Assert.Equal(("Popups/Shop", PopupType.PopupShop, GameScreenType.Game, PopupPriority.High, "coins"),
            (loaded.GetPrefab(), loaded.GetPopupType(), loaded.GetScreenType(), loaded.GetPriority(), loaded.GetParam()));

        // A null Param is left out of the saved node, while Prefab is still written.
        JSONClass withoutParam = new Popup { Param = null }.Save();
        Assert.True(withoutParam["Param"] == null);
        Assert.False(withoutParam["Prefab"] == null);
    }

    [Fact]
    public void BrakeSwitchesOnceOnTheNextFrameByLevelMode()
    {
        PutScreen(GameScreenType.Game);
        PutScreen(GameScreenType.MultiplayerGame);
        var brake = Add<BrakeButtonBehaviour>("Brake");
        // With an MP button selected, the brake opens the multiplayer game screen only after one
        // frame. Toggling that screen then closes it a frame later.
        LevelLineupManager.data.LastSelectedButtonID = "MP1";
        brake.OnPointerDown(null);
        Assert.False(UIManager.IsScreenActive(GameScreenType.MultiplayerGame));
        Frames(1);
        Assert.True(UIManager.IsScreenActive(GameScreenType.MultiplayerGame));
        UIManager.ToggleScreen(GameScreenType.MultiplayerGame);
        Frames(1);
        Assert.False(UIManager.IsScreenActive(GameScreenType.MultiplayerGame));

        // With an ordinary level selected and a loading popup opened over the multiplayer screen,
        // the brake must switch to the Game screen and drop the multiplayer one.
        LevelLineupManager.data.LastSelectedButtonID = "2";
        PutScreen(GameScreenType.PopupLoading);
        UIManager.SwitchScreen(GameScreenType.MultiplayerGame, new Popup { Type = PopupType.PopupLoading });
        Assert.True(UIManager.IsScreenActive(GameScreenType.PopupLoading));
        brake.OnPointerDown(null);
        Frames(1);
        Assert.True(UIManager.IsScreenActive(GameScreenType.Game));
        Assert.False(UIManager.IsScreenActive(GameScreenType.MultiplayerGame));
    }

    [Fact]
    public void SliderContainerIsClosedAtStart()
    {
        PutScreen(GameScreenType.PopupSliderContainer);
        // The container is opened first, so the checks show that each new container closes it at
        // start rather than that it was never open.
        UIManager.ToggleScreen(GameScreenType.PopupSliderContainer, true);
        Add<PopupSliderContainerBehaviour>("Slider");
        Frames(1);
        Assert.False(UIManager.IsScreenActive(GameScreenType.PopupSliderContainer));
        Add<PopupSliderContainerBehaviour>("Slider");
        Frames(1);
        Assert.False(UIManager.IsScreenActive(GameScreenType.PopupSliderContainer));
    }

    [Fact]
    public void NameInputSubmitsOnlyNamesOfOneToTwentyCharacters()
    {
        GameObject prefab = Make("PopupNameInput");
        Add<Button>("Button", prefab.transform);
        Add<Button>("LaterButton", prefab.transform);
        Add<InputField>("InputField", prefab.transform);
        prefab.AddComponent<PopupNameInputBehaviour>();
        PutScreen(GameScreenType.PopupNameInput, prefab);
        MultiplayerServer.AddPlayer("p1", "Player", "AU", 0);
        MultiplayerManager.PlayerID = "p1";
        MultiplayerManager.ChangedName = 0;
        int callbacks = 0;
        MultiplayerManager.ChangeNameCallback = () => callbacks++;

        UIManager.ToggleScreen(GameScreenType.PopupNameInput, true);
        Transform popup = GameObject.Find("PopupNameInput").transform;
        var input = popup.Find("InputField").GetComponent<InputField>();
        // Clicking with an empty field and then with 21 characters must keep the popup open and
        // leave ChangedName at 0.
        popup.Find("Button").GetComponent<Button>().onClick.Invoke();
        input.text = new string('x', 21);
        popup.Find("Button").GetComponent<Button>().onClick.Invoke();
        Assert.True(UIManager.IsScreenActive(GameScreenType.PopupNameInput));
        Assert.Equal(0, MultiplayerManager.ChangedName);

        // A valid name closes the popup, reaches both the manager and the server's player record,
        // counts one change and runs the callback once.
        input.text = "Racer Ann";
        popup.Find("Button").GetComponent<Button>().onClick.Invoke();
        Assert.False(UIManager.IsScreenActive(GameScreenType.PopupNameInput));
        Assert.Equal("Racer Ann", MultiplayerManager.PlayerName);
        Assert.Equal("Racer Ann", MultiplayerServer.GetPlayer("p1").Name);
        Assert.Equal(1, MultiplayerManager.ChangedName);
        Assert.Equal(1, callbacks);

        // Reopening clears the field, and Later also closes the popup, counts a change and calls
        // back.
        MultiplayerManager.ChangeNameCallback = () => callbacks++;
        UIManager.ToggleScreen(GameScreenType.PopupNameInput, true);
        Assert.Equal(string.Empty, input.text);
        popup.Find("LaterButton").GetComponent<Button>().onClick.Invoke();
        Assert.False(UIManager.IsScreenActive(GameScreenType.PopupNameInput));
        Assert.Equal(2, MultiplayerManager.ChangedName);
        Assert.Equal(2, callbacks);
    }

    [Fact]
    public void LeaderboardsShowLocalThenGlobalWithThePlayersRank()
    {
        // Two players are in AU and one in US. The local board lists only the player's country, so
        // the player ranks 2 there and 3 globally.
        MultiplayerServer.AddPlayer("p1", "Me", "AU", 120);
        MultiplayerServer.AddPlayer("p2", "Kim", "AU", 300);
        MultiplayerServer.AddPlayer("p3", "Lee", "US", 500);
        MultiplayerManager.PlayerID = "p1";
        MultiplayerManager.MPLevel = 2;

        GameObject root = Make("Leaderboards");
        // The root stays inactive until every named child and the tab are in place, so its first
        // enable sees the full tree.
        root.SetActive(false);
        Transform image = Add<Image>("Image", root.transform).transform;
        Add<Image>("ImageNumber", image);
        var position = Add<Text>("Position", Make("PositionText", image).transform);
        var cups = Add<Text>("CupText", Make("CupImage", image).transform);
        var global = Add<Toggle>("GlobalToggle", root.transform);
        Add<Toggle>("LocalToggle", root.transform);
        var tab = Make("Tab", root.transform, typeof(Text), typeof(LeaderboardTabBehaviour));
        root.AddComponent<MultiplayerLeaderboardsBehaviour>().Leaderboard = tab.GetComponent<LeaderboardTabBehaviour>();
        root.SetActive(true);

        Assert.Equal("1. Kim 300\n2. Me 120\n", tab.GetComponent<Text>().text);
        Assert.Equal(("2", "120"), (position.text, cups.text));
        // Rank 2 also selects sprites named "2" for the badge and its number.
        Assert.Equal("2", image.GetComponent<Image>().sprite.name);
        Assert.Equal("2", image.Find("ImageNumber").GetComponent<Image>().sprite.name);

        global.isOn = true;
        Assert.Equal(LeaderboardTypes.GLOBAL, MultiplayerManager.Leaderboard.SelectedType);
        Assert.Equal("1. Lee 500\n2. Kim 300\n3. Me 120\n", tab.GetComponent<Text>().text);
        Assert.Equal(("3", "120"), (position.text, cups.text));

        // An unknown player id on re-enable blanks the board text and both rank fields.
        MultiplayerManager.PlayerID = "p9";
        root.SetActive(false);
        root.SetActive(true);
        Assert.Equal(string.Empty, tab.GetComponent<Text>().text);
        Assert.Equal((string.Empty, string.Empty), (position.text, cups.text));
    }
}
