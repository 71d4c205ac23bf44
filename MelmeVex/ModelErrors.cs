/*
 * Status codes as writable static ints: SOK is 0, SCHEMAMISMATCH is 100.
 */
namespace MelmeVex
{
	public class ModelErrors
	{
		public static int SOK = 0;

		public static int SCHEMAMISMATCH = 100;
	}
}
