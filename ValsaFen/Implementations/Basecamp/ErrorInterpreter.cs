/*
 * Translates exceptions into ErrorCodes values: IO exceptions are mapped by their concrete
 * subtype, and every other exception becomes SystemException.
 */
using System;
using System.IO ;

using ValsaFen.Common ;

namespace ValsaFen.Implementations.Basecamp
{
	public class ErrorInterpreter
	{
		/// <summary>
		/// Missing files and missing directories both give URINotFound, so a caller can't tell them
		/// apart; any IOException subtype not listed falls to UnknownError.
		/// </summary>
		private static ErrorCodes InterpretIOException(  IOException ioex )
		{
			if ( ioex is DirectoryNotFoundException )
			{
				return ErrorCodes.URINotFound ;
			}
			else if ( ioex is EndOfStreamException )
			{
				return ErrorCodes.ReceiveFailed ;
			}
			else if ( ioex is FileLoadException )
			{
				return ErrorCodes.ConnectionClosed ;
			}
			else if ( ioex is FileNotFoundException )
			{
				return ErrorCodes.URINotFound ;
			}
			else if ( ioex is PathTooLongException )
			{
				return ErrorCodes.UniqueToSystem ;
			}
			else
			{
				return ErrorCodes.UnknownError ;
			}
		}

		private static ErrorCodes InterpretSystemException( System.Exception sysex )
		{
			return ErrorCodes.SystemException ;
		}
		public static ErrorCodes InterpretException(  IOException ioex )
		{
			return InterpretIOException( ioex ) ;
		}

		/// <summary>
		/// Overloads are picked by the argument's compile-time type, so an IOException held in a
		/// System.Exception variable lands here and yields SystemException.
		/// </summary>
		public static ErrorCodes InterpretException(  System.Exception sysex )
		{
			return InterpretSystemException ( sysex ) ;
		}

		protected ErrorInterpreter()
		{
		}
	}
}
