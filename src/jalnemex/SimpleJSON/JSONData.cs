namespace jalnemex.SimpleJSON
{
	/// <summary>
	/// A JSON value kept as its text.
	/// </summary>
	public class JSONData : JSONNode
	{
		private string m_Data;

		public JSONData(string aData)
		{
			m_Data = aData;
		}

		public override string Value
		{
			get { return m_Data; }
			set { m_Data = value; }
		}
	}
}
