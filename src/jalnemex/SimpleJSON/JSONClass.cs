/*
 * A JSON object. A missing key reads as a JSONLazyCreator, which stores a value under that key
 * once one is assigned.
 */
using System.Collections.Generic;

namespace jalnemex.SimpleJSON
{
	/// <summary>
	/// A JSON object: nodes by key.
	/// </summary>
	public class JSONClass : JSONNode
	{
		private readonly Dictionary<string, JSONNode> m_Dict = new Dictionary<string, JSONNode>();

		public override JSONNode this[string aKey]
		{
			get
			{
				JSONNode node;
				// Reading never adds the key; only assigning through the returned node does.
				return m_Dict.TryGetValue(aKey, out node) ? node : new JSONLazyCreator(this, aKey);
			}
			set { m_Dict[aKey] = value; }
		}
	}
}
