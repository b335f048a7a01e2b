namespace jalnemex.SimpleJSON
{
	/// <summary>
	/// Stands for a key that its object does not hold; giving it a value stores it there.
	/// </summary>
	public class JSONLazyCreator : JSONNode
	{
		private readonly JSONNode m_Node;
		private readonly string m_Key;

		public JSONLazyCreator(JSONNode aNode, string aKey)
		{
			m_Node = aNode;
			m_Key = aKey;
		}

		public override string Value
		{
			get { return string.Empty; }
			set { m_Node[m_Key] = new JSONData(value); }
		}
	}
}
