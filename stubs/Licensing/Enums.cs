// Stand-in for the SKCLNET licence-file library: how a licence file is opened and its kind; not
// the vendor's code.
namespace SKCLNET
{
	public enum SKLFOPENFLAGS
	{
		/// <summary>Setting LFName creates the file with the values set so far.</summary>
		skLFOpenCreate,
		/// <summary>Setting LFName reads the existing file into memory.</summary>
		skLFOpenMemory
	}

	public enum SKLFTYPES
	{
		skLFTypeTCRegKey2
	}
}
