/*
 * Holds string constants whose values are tag names, so every comparison uses one spelling.
 * Several constant names do not match their values exactly, and a few values are lowercase and
 * hyphenated, so the value, not the constant name, is what any comparison sees.
 */
namespace jalnemex
{
	/// <summary>
	/// Tags.
	/// </summary>
	public static class Tags
	{
		public const string MAIN_CAMERA 			= "MainCamera";
		public const string AI 						= "AI";
		public const string PLAYER 					= "Player";
		
		public const string START_GATES 			= "StartGates";
		// PreKickZone
		public const string PREKICK_ZONE			= "PreKickZone";
		public const string START_ZONE				= "StartZone";
		/// <summary>
		/// Value is Finish, not FinishZone; FINISH_LINE is a separate value.
		/// </summary>
		public const string FINISH_ZONE 			= "Finish";
		public const string PREFINISH_ZONE 			= "PreFinishZone";
		public const string KICK_ZONE 				= "KickZone";
		/// <summary>
		/// Same value as PREKICK_ZONE above, so either constant matches the same tag.
		/// </summary>
		public const string PRE_KICK_ZONE 			= "PreKickZone";

		public const string WATER_ZONE 				= "WaterZone";
		public const string MUD_ZONE 				= "MudZone";
		public const string ROCK_ZONE 				= "RockZone";
		public const string AI_NITRO_ZONE 			= "AINitroZone";

		public const string COLLECTIBLE_ZONE 		= "CollectibleZone";

		public const string JUMP_TRIGGER 			= "JumpTrigger";

		public const string RIGGED_BIKE_PART 		= "RiggedBikePart";
		public const string TRACK 					= "Track";
		public const string RAMP                    = "Ramp";
		/// <summary>
		/// Lowercase and hyphenated, unlike most values here; it must be copied exactly.
		/// </summary>
		public const string BIKE_PART 				= "bike-part";		
		public const string FINISH_LINE 			= "FinishLine";
		public const string UNTAGGED				= "Untagged";
		public const string REALLY_DO_NOT_SAVE		= "really-do-not-save";
		public const string SAVE_AS_OBJECT			= "SaveAsObject";
		public const string VENUE_MARKER			= "VenueMarker";
		public const string GENERATED_TEXT			= "GeneratedText";
		public const string LAUNCHER				= "Launcher";
		public const string BARREL					= "Barrel";
		public const string MONEY					= "Money";
		public const string FUEL					= "Fuel";
		public const string RECORD_MARKER			= "RecordMarker";
		public const string GLASS					= "Glass";
	}
}
