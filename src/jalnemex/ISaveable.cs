/*
 * Defines loading state from a JSON node and saving it back as a JSON object.
 */
using jalnemex.SimpleJSON;

namespace jalnemex
{
	/// <summary>
	/// Saveable.
	/// </summary>
	public interface ISaveable
	{
		void Load(JSONNode node);
		JSONClass Save();
	}
}
