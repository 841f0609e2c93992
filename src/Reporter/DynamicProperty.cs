namespace NetSpot.ReporterTools
{
	/// <summary>
	/// One named value shown as a row of a <see cref="DynamicProperties"/> object.
	/// </summary>
	public class DynamicProperty
	{
		public string Name { get; }
		public string Value { get; }
		public string Category { get; }
		public bool IsReadOnly { get; }

		public DynamicProperty(string name, string value, string category, bool readOnly)
		{
			Name = name;
			Value = value;
			Category = category;
			IsReadOnly = readOnly;
		}
	}
}
