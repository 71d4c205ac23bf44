/*
 * Maps exceptions to the program's ErrorCodes values: known IOException subtypes get specific
 * codes and every other exception gets a general system code. The overload is chosen by the
 * argument's compile-time type, so an IOException held in an Exception variable maps to
 * SystemException.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Xml.Serialization;
using DorveNex;
using SymeRix;
using TDINETMemberModel;
using DrataVia;
using ValtaTix;
using GaldaBex;
using IxlaRen;
using ValsaFen.Common;

namespace ValsaFen.Implementations.Local
{
    /// <summary>
    /// ErrorInterpreter takes exceptions from streams and converts them to Babylon's internal error codes
    /// </summary>
    public class ErrorInterpreter
    {
        static private ErrorCodes InterpretIOException(IOException ioex)
        {
            // Missing directories and missing files both map to URINotFound; any other IOException
            // subtype maps to UnknownError.
            if (ioex is System.IO.DirectoryNotFoundException) return ErrorCodes.URINotFound;
            if (ioex is System.IO.EndOfStreamException) return ErrorCodes.ReceiveFailed;
            if (ioex is System.IO.FileLoadException) return ErrorCodes.ConnectionClosed;
            if (ioex is System.IO.FileNotFoundException) return ErrorCodes.URINotFound;
            if (ioex is System.IO.PathTooLongException) return ErrorCodes.UniqueToSystem;
            return ErrorCodes.UnknownError;
        } // InterpretIOException

        static private ErrorCodes InterpretSystemException(System.Exception sysex)
        {
            // The exception is not inspected; every exception passed here gets the same code.
            return ErrorCodes.SystemException;
        } // InterpretSystemException

        static public ErrorCodes InterpretException(IOException ioex)
        {
            return InterpretIOException(ioex);
        } // InterpretException

        static public ErrorCodes InterpretException(System.Exception sysex)
        {
            return InterpretSystemException(sysex);
        } // InterpretException

        /// <summary>
        /// The protected constructor allows no direct instances; only the static methods are used.
        /// </summary>
        protected ErrorInterpreter()
        {
        } // ctor

    } // ErrorInterpreter
}
