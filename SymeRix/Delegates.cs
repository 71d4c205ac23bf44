/*
 * Callback signatures that pass a sender object plus a Link, Resource or Task.
 */
namespace SymeRix
{
	public delegate void LinkHandler(object pSender, Link pLink);

	public delegate void ResourceHandler(object pSender, Resource pResource);

	public delegate void TaskHandler(object pSender, Task pTask);
}
