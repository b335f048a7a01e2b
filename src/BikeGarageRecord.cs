/*
 * Holds a bike's display text and sprite names, and resolves sprites through
 * LevelManager.GetSprite by the trimmed Icon name from fixed sprite sheets; the icon sheet is
 * chosen by whether the given BikeRecord is locked.
 */
using UnityEngine;

public class BikeGarageRecord
{

	public string DisplayName = string.Empty;
	public string Description = string.Empty;
	public string Icon = string.Empty;
	public string GarageImage = string.Empty;
	public BikeGarageRecord()
	{
		
	}

	public Sprite GetIconSprite(BikeRecord record)
	{
		// An empty Icon yields null before any sprite lookup.
		if (this.Icon == string.Empty)
		{
			return null;
		}
		if (record.IsLocked())
		{
			return LevelManager.GetSprite("visuals/Sprites/GUI_sprites/GarageIconsLocked", this.Icon.Trim());
		}
		return LevelManager.GetSprite("visuals/Sprites/GUI_sprites/GarageIconsUnlocked", this.Icon.Trim());
	}

	public Sprite GetGarageImageSprite()
	{
		if (this.Icon != string.Empty)
		{
			return LevelManager.GetSprite("visuals/Sprites/GUI_sprites/GarageChars", this.Icon.Trim());
		}
		return null;
	}

	public Sprite GetMapImageSprite()
	{
		if (this.Icon != string.Empty)
		{
			return LevelManager.GetSprite("visuals/Sprites/GUI_sprites/MapCharacters", this.Icon.Trim());
		}
		return null;
	}
}
