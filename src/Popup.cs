/*
 * Holds one popup request (prefab name, popup type, target screen, priority and an optional
 * parameter) behind the IPopup getters and round-trips it through SimpleJSON. Save writes each
 * enum as its integer value and Load casts those integers back, so the two must stay in step.
 * GetPopupScreenType maps a PopupType to the GameScreenType of the same name. Init and DestroySelf
 * do nothing.
 */
using UnityEngine;
using jalnemex.SimpleJSON;

public class Popup : IPopup {

	public string Prefab;
	public PopupType Type;
	public GameScreenType ScreenType;
	public PopupPriority priority;
	/// <summary>
	/// Starts empty rather than null; Load can replace it with whatever the JSON holds under
	/// "Param".
	/// </summary>
	public string Param = string.Empty;

	public void Init()
	{
		
	}

	public string GetPrefab()
	{
		return Prefab;
	}
	public PopupType GetPopupType()
	{
		return Type;
	}

	/// <summary>
	/// Derived from Type alone, unlike GetScreenType, which returns the stored ScreenType field.
	/// </summary>
	public GameScreenType GetPopupScreenType()
	{
		switch(Type)
		{
		case PopupType.PopupBikeUnlocked:
			return GameScreenType.PopupBikeUnlocked;
		case PopupType.PopupDoubleCoinWeekend:
			return GameScreenType.PopupDoubleCoinWeekend;
		case PopupType.PopupDownloadLatestVersion:
			return GameScreenType.PopupDownloadLatestVersion;
		case PopupType.PopupFastestBike:
			return GameScreenType.PopupFastestBike;
		case PopupType.PopupFreeCoins:
			return GameScreenType.PopupFreeCoins;
		case PopupType.PopupGenericError:
			return GameScreenType.PopupGenericError;
		case PopupType.PopupInviteFriends:
			return GameScreenType.PopupInviteFriends;
		case PopupType.PopupLevelUp:
			return GameScreenType.PopupLevelUp;
		case PopupType.PopupLoading:
			return GameScreenType.PopupLoading;
		case PopupType.PopupLongLevel:
			return GameScreenType.PopupLongLevel;
		case PopupType.PopupPreGameLoading:
			return GameScreenType.PopupPreGameLoading;
		case PopupType.PopupPromo:
			return GameScreenType.PopupPromo;
		case PopupType.PopupRateUs:
			return GameScreenType.PopupRateUs;
		case PopupType.PopupRestoreBackup:
			return GameScreenType.PopupRestoreBackup;
		case PopupType.PopupShop:
			return GameScreenType.PopupShop;
		case PopupType.PopupSpinningWheel:
			return GameScreenType.PopupSpinningWheel;
		case PopupType.PopupUnlockBonusLevels:
			return GameScreenType.PopupUnlockBonusLevels;
		case PopupType.PopupUnlockLevels:
			return GameScreenType.PopupUnlockLevels;
		case PopupType.PopupMultiplayerAllWins:
			return GameScreenType.PopupMultiplayerAllWins;
		case PopupType.PopupMultiplayerLevelUp:
			return GameScreenType.PopupMultiplayerLevelUp;
		case PopupType.PopupNameInput:
			return GameScreenType.PopupNameInput;
		case PopupType.PopupEndgame:
			return GameScreenType.PopupEndgame;
		// Any PopupType without a case here, such as a newly added one, falls back to the Levels
		// screen.
		default:
			return GameScreenType.Levels;
		}
	}

	public GameScreenType GetScreenType()
	{
		return ScreenType;
	}

	public PopupPriority GetPriority()
	{
		return priority;
	}

	public string GetParam()
	{
		return Param;
	}

	public void DestroySelf()
	{
	}

	public JSONClass Save()
	{
		JSONClass ret = new JSONClass();
		ret["Prefab"] = Prefab;
		// Enums are stored as integers, so reordering or renumbering PopupType, GameScreenType or
		// PopupPriority changes what previously saved data means.
		ret["Type"].AsInt = (int)Type;
		ret["ScreenType"].AsInt = (int)ScreenType;
		ret["Priority"].AsInt = (int)priority;
		// A null Param writes no "Param" key at all.
		if(Param != null)
		{
			ret["Param"] = Param;
		}
		return ret;
	}

	/// <summary>
	/// Reads the same keys that Save writes.
	/// </summary>
	public void Load(JSONNode J)
	{
		Prefab = J["Prefab"];
		Type = (PopupType)J["Type"].AsInt;
		ScreenType = (GameScreenType)J["ScreenType"].AsInt;
		priority = (PopupPriority)J["Priority"].AsInt;
		Param = J["Param"];
	}
}
