namespace NetSpot.Core.Activation
{
	/// <summary>
	/// Result of an activation request; 0 is success.
	/// </summary>
	public enum ErrorCode
	{
		Unknown = -1,
		Success = 0,
		Refused = 1
	}
}
