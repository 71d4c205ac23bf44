namespace tdiproject
{
	/// <summary>
	/// A native task, reached by pointer; its functions are in tddll. Its state is a TaskState.
	/// </summary>
	public unsafe struct Task
	{
		/// <summary>
		/// Numbered as SymeRix.Task.Types, which is cast from these values.
		/// </summary>
		public enum TASKTYPES
		{
			Milestone = 3,
			Leaf = 2,
			Summary = 1
		}

		/// <summary>
		/// Numbered as SymeRix.Project.WorkingDirections, which is cast to and from these values.
		/// </summary>
		public enum WORKINGDIRECTIONS
		{
			StartToFinish = 1,
			FinishToStart = 2
		}

		public char* get_ID()
		{
			fixed (Task* p = &this)
			{
				TaskState task = Module1.Of<TaskState>(p);
				return task.Out("ID", task.ID);
			}
		}
	}
}
