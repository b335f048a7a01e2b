using System.Globalization;

namespace jalnemex.SimpleJSON
{
	/// <summary>
	/// A JSON value. A key that an object does not hold reads as a node that compares equal to
	/// null and, once given a value, is stored under that key.
	/// </summary>
	public class JSONNode
	{
		public virtual JSONNode this[string aKey]
		{
			get { return null; }
			set { }
		}

		public virtual string Value
		{
			get { return string.Empty; }
			set { }
		}

		public virtual int AsInt
		{
			get
			{
				int v;
				return int.TryParse(Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out v) ? v : 0;
			}
			set { Value = value.ToString(CultureInfo.InvariantCulture); }
		}

		public virtual float AsFloat
		{
			get
			{
				float v;
				return float.TryParse(Value, NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : 0f;
			}
			set { Value = value.ToString("R", CultureInfo.InvariantCulture); }
		}

		public static implicit operator JSONNode(string s)
		{
			return new JSONData(s);
		}

		public static implicit operator string(JSONNode d)
		{
			return d == null ? null : d.Value;
		}

		public static bool operator ==(JSONNode a, object b)
		{
			if (b == null && a is JSONLazyCreator)
			{
				return true;
			}
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(JSONNode a, object b)
		{
			return !(a == b);
		}

		public override bool Equals(object obj)
		{
			return this == obj;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}
