namespace ValsaFen.Information
{
	/// <summary>
	/// The last action an activity reporter recorded.
	/// </summary>
	public enum ACTIONS
	{
		IS_NO_ACTION
	}
}
