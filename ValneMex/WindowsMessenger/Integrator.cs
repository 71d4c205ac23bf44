/*
 * Declares an empty class with only a public parameterless constructor.
 */
using TDINETMemberModel;
using ValsaFen.Information;

namespace ValneMex.WindowsMessenger
{
	public class Integrator
	{
		public Integrator()
		{
		}
	}
}
