namespace IxlaRen
{
	/// <summary>
	/// The kind of a model; part of the ids the model creates.
	/// </summary>
	public enum ModelTypes
	{
		Unknown = 0,
		Channel = 1,
		Content = 2,
		Forum = 3,
		TDLinksModel = 4,
		Workspace = 5
	}
}
