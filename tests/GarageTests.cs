/*
 * Checks the garage side of the game: the bike lineup's lock state, selection and pictures, the
 * carousel that lists bikes and centres the chosen one, and the bike info panel's star
 * requirements. The prefabs these scripts load are built in the test and registered with
 * EngineHost.PutPrefab under their resource paths, so Resources.Load hands back those trees. Stars
 * come from SetBestStars on the fresh level data the base constructor creates.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GarageTests : EngineTest
{
    [Fact]
    public void BikesLockStateSelectionAndPictures()
    {
        // Fresh data holds five bikes, with bike 0 selected and bike 1 locked. A loaded icon takes
        // its file name, here bike_1, as its name.
        Assert.Equal(5, BikeLineupManager.LengthOfBikes());
        Assert.True(BikeLineupManager.IsLocked(1));
        Assert.True(BikeLineupManager.IsEqualToSelected(0));
        BikeLineupManager.data.Selected = BikeLineupManager.data.GetBike(3);
        Assert.False(BikeLineupManager.IsEqualToSelected(0));
        Assert.True(BikeLineupManager.IsEqualToSelected(3));
        Assert.Equal("bike_1", BikeLineupManager.GetIcon(1).name);

        BikeRecord bike = BikeLineupManager.data.GetBikeByID(1);
        // With the icon only_locked, a sprite is expected while the bike is locked and none once 3
        // + 3 stars unlock it.
        bike.BikeGarageRecord.Icon = "only_locked";
        Assert.NotNull(bike.BikeGarageRecord.GetIconSprite(bike));
        SetBestStars(3, 3);
        Assert.False(BikeLineupManager.IsLocked(1));
        Assert.Null(bike.BikeGarageRecord.GetIconSprite(bike));

        BikeGarageRecord garage = BikeLineupManager.data.GetBikeByID(2).BikeGarageRecord;
        Assert.Equal(("Sand Viper", "bike_2", "bike_2"), (garage.DisplayName, garage.GetGarageImageSprite().name, garage.GetMapImageSprite().name));
        // With an empty icon, the icon, garage and map sprites are all expected to be null.
        garage.Icon = string.Empty;
        Assert.Null(garage.GetIconSprite(BikeLineupManager.data.GetBike(2)));
        Assert.Null(garage.GetGarageImageSprite());
        Assert.Null(garage.GetMapImageSprite());
    }

    [Fact]
    public void CarouselCentresOnTheSelectedAndPressedBikes()
    {
        // Each item is 200 wide and the view 600, so the view's centre lies at x 300 of the
        // content.
        GameObject item = Make("Garage_Character", null, typeof(RectTransform), typeof(LayoutElement), typeof(Toggle), typeof(UIClickIndexDelegate));
        ((RectTransform)item.transform).sizeDelta = new Vector2(200, 300);
        var picture = Make("Bike", item.transform, typeof(Image), typeof(Animator), typeof(Garage_Character2D));
        item.AddComponent<Garage_CharacterBehaviour>().garage_Character2D = picture.GetComponent<Garage_Character2D>();
        EngineHost.PutPrefab("Prefabs/UI/Garage_Character", item);

        GameObject panel = Make("BikePanel");
        GameObject view = Make("ScrollView", panel.transform, typeof(RectTransform), typeof(ScrollRect), typeof(Mask), typeof(ScrollViewController));
        ((RectTransform)view.transform).sizeDelta = new Vector2(600, 300);
        var content = (RectTransform)Make("Content", view.transform, typeof(RectTransform), typeof(ToggleGroup)).transform;
        content.anchorMin = content.anchorMax = new Vector2(0, 0.5f);
        content.anchoredPosition = Vector2.zero;
        view.GetComponent<ScrollRect>().content = content;
        var carousel = view.AddComponent<Garage_CharacterScrollView>();
        panel.AddComponent<StylePanelBehaviour2>();
        BikeLineupManager.data.Selected = BikeLineupManager.data.GetBike(2);
        Frames(1);

        Assert.Equal(5, content.childCount);
        // Centres are placed by hand at 100, 300, 500, 700 and 900. Centring item 2, at 500, under
        // the view's centre needs content x 300 - 500 = -200, and item 4 later needs -600.
        for (int i = 0; i < 5; i++) content.GetChild(i).localPosition = new Vector3(100 + 200 * i, 0, 0);
        view.SetActive(false);
        view.SetActive(true);
        Frames(2);
        System.Func<int, Transform> itemAt = i => content.GetChild(i);
        Near(-200f, content.anchoredPosition.x);
        Assert.Equal(new[] { false, false, true, false, false }, new[] { 0, 1, 2, 3, 4 }.Select(i => itemAt(i).GetComponent<Toggle>().isOn));
        Assert.Equal("bike_2", itemAt(2).GetChild(0).GetComponent<Image>().sprite.name);
        Assert.True(itemAt(2).GetChild(0).GetComponent<Animator>().GetBool("Change"));
        // The centred picture keeps scale 1, a neighbour gets 0.8, and one two places off gets
        // 0.6.
        Near(1f, itemAt(2).GetChild(0).localScale.x);
        Near(0.8f, itemAt(3).GetChild(0).localScale.x);
        Near(0.6f, itemAt(0).GetChild(0).localScale.x);

        // Clicking item 4 must turn its toggle on, turn item 2's off, and scroll to -600 within
        // six frames, leaving item 3 at 0.8.
        itemAt(4).gameObject.SendMessage("OnClick");
        Frames(6);
        Near(-600f, content.anchoredPosition.x);
        Assert.True(itemAt(4).GetComponent<Toggle>().isOn && !itemAt(2).GetComponent<Toggle>().isOn);
        Near(0.8f, itemAt(3).GetChild(0).localScale.x);

        itemAt(0).gameObject.SendMessage("OnClick");
        Frames(1);
        // A drag begun one frame after clicking item 0 must freeze the scroll short of item 0's
        // target of 300 - 100 = 200.
        view.GetComponent<ScrollViewController>().OnBeginDrag(null);
        float stopped = content.anchoredPosition.x;
        Frames(6);
        Assert.Equal(stopped, content.anchoredPosition.x);
        Assert.NotEqual(200f, stopped);
    }

    [Fact]
    public void BikeInfoPanelListsRequirementsOfLockedBikes()
    {
        GameObject row = Make("LevelsBikeRequirements", null, typeof(RectTransform));
        Add<Text>("Label", Add<Toggle>("RequirementToggle", row.transform).transform);
        row.AddComponent<LevelsBikeRequirementRowBehaviour>();
        EngineHost.PutPrefab("Prefabs/UI/Levels/LevelsBikeRequirements", row);

        GameObject panel = Make("BikeInfo");
        GameObject requirements = Make("RequirementsPanel", panel.transform);
        Transform container = Make("Content", Make("ScrollView", requirements.transform).transform).transform;
        GameObject unlocked = Make("UnlockedPanel", panel.transform);
        var info = panel.AddComponent<LevelsBikeInfoPanelBehaviour>();
        // Stars 3 and 2 make 5, shown against bike 2's 15 and bike 4's 30; with 3 and 3 the count
        // becomes 6, shown as 6/30 for bike 4.
        SetBestStars(3, 2);

        // A locked bike shows the requirements panel with one unmet row. After a frame, the next
        // Init still leaves exactly one row.
        info.Init(BikeLineupManager.data.GetBike(2));
        Assert.True(requirements.activeSelf && !unlocked.activeSelf);
        Assert.Equal(1, container.childCount);
        Assert.Equal("5/15", container.GetChild(0).Find("RequirementToggle/Label").GetComponent<Text>().text);
        Assert.False(container.GetChild(0).Find("RequirementToggle").GetComponent<Toggle>().isOn);

        info.Init(BikeLineupManager.data.GetBike(4));
        Frames(1);
        Assert.Equal(1, container.childCount);
        Assert.Equal("5/30", container.GetChild(0).Find("RequirementToggle/Label").GetComponent<Text>().text);

        SetBestStars(3, 3);
        // An unlocked bike shows the unlocked panel instead, and its row's toggle is on.
        info.Init(BikeLineupManager.data.GetBike(1));
        Assert.True(!requirements.activeSelf && unlocked.activeSelf);
        Assert.True(container.GetChild(0).Find("RequirementToggle").GetComponent<Toggle>().isOn);

        Transform unlockedBikeRow = container.GetChild(0);
        // The previous row is expected to be destroyed after the next Init and a frame, replaced
        // by one row reading 6/30.
        info.Init(BikeLineupManager.data.GetBike(4));
        Frames(1);
        Assert.True(unlockedBikeRow == null);
        Assert.Equal(1, container.childCount);
        Assert.Equal("6/30", container.GetChild(0).Find("RequirementToggle/Label").GetComponent<Text>().text);
    }
}
