/*
 * Holds fixed name strings as constants, several of them ending in Container. KICK_ZONE has the
 * same value as Tags.KICK_ZONE, and ENTITY_TRIGGER is the only lowercase, underscored value.
 */
namespace jalnemex
{
	/// <summary>
	/// Names.
	/// </summary>
	public static class Names
	{
		public const string LEVEL_CONTAINER = "LevelContainer";
		public const string BIKE_CONTAINER = "BikeContainer";
		public const string GEO_CONTAINER = "GeoContainer";
		public const string SKY_CONTAINER = "SkyContainer";

		public const string POLY_MESH_2 	= "PolyMesh2";
		
		public const string KICK_ZONE = "KickZone";
		public const string ENTITY_TRIGGER = "entity_trigger";
		public const string CHEST = "Chest";
		public const string UPGRADE = "Upgrade";
		public const string TUTORIAL = "Tutorial";
		public const string LEVEL = "Level";
	}
}
