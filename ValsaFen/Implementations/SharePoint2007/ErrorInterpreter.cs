/*
 * Maps network failures onto the program's ErrorCodes and wraps them in the common exception type,
 * using the message registered for that code. For a WebException, InterpretException switches on
 * its status, and handleHTTPResponse refines protocol errors that carry an HTTP response by status
 * code. Any other exception maps to SystemException. CreateCommonException runs the matching
 * InterpretException, looks up the text in ErrorStrings and keeps the original exception in
 * ActualException. All members are static, and the constructor is protected.
 */
using System;
using System.Net;
using System.Text;
using System.Resources;
using ValsaFen.Common;

namespace ValsaFen.Implementations.SharePoint2007
{
    public class ErrorInterpreter
    {
        /// <summary>
        /// 200 and 202 count as success, and 403, 401, 404 and 305 get their own codes. Every other
        /// status becomes ProtocolError, including other 2xx codes and redirects.
        /// </summary>
        static ErrorCodes handleHTTPResponse(HttpWebResponse wr)
        {
            switch( wr.StatusCode )
            {
                case HttpStatusCode.Accepted:
                    return ErrorCodes.Success;

                case HttpStatusCode.OK:
                    return ErrorCodes.Success;

                case HttpStatusCode.Forbidden:
                    return ErrorCodes.Forbidden;

                case HttpStatusCode.Unauthorized:
                    return ErrorCodes.Unauthorized;

                case HttpStatusCode.NotFound:
                    return ErrorCodes.URINotFound;

                case HttpStatusCode.UseProxy:
                    return ErrorCodes.UseProxy;

                default:
                    return ErrorCodes.ProtocolError;
            }
        }

        public static ErrorCodes InterpretException(WebException webex)
        {
            switch ( webex.Status )
            {
                case WebExceptionStatus.ConnectFailure:
                    return ErrorCodes.ConnectionFailed;

                case WebExceptionStatus.ConnectionClosed:
                    return ErrorCodes.ConnectionClosed;

                case WebExceptionStatus.KeepAliveFailure:
                    // A failed keep-alive is treated the same as a closed connection.
                    return ErrorCodes.ConnectionClosed;

                case WebExceptionStatus.MessageLengthLimitExceeded:
                    return ErrorCodes.UniqueToSystem;

                case WebExceptionStatus.NameResolutionFailure:
                    return ErrorCodes.HostNameUnresolved;

                case WebExceptionStatus.Pending:
                    return ErrorCodes.PendingAsynchronousCall;

                case WebExceptionStatus.ProtocolError:
                    // Only HTTP requests produce an HttpWebResponse. Other protocols, or a missing
                    // response, fall back to the generic ProtocolError.
                    WebResponse wr = webex.Response;
                    if ( wr is HttpWebResponse )
                    {
                        return handleHTTPResponse( (HttpWebResponse)wr );
                    }
                    return ErrorCodes.ProtocolError;

                case WebExceptionStatus.ProxyNameResolutionFailure:
                    return ErrorCodes.ProxyNameUnresolved;

                case WebExceptionStatus.ReceiveFailure:
                    return ErrorCodes.ReceiveFailed;

                case WebExceptionStatus.RequestCanceled:
                    return ErrorCodes.RequestCanceled;

                case WebExceptionStatus.SecureChannelFailure:
                    return ErrorCodes.SSLConnectionFailed;

                case WebExceptionStatus.SendFailure:
                    return ErrorCodes.SendFailed;

                case WebExceptionStatus.ServerProtocolViolation:
                    return ErrorCodes.UnrecognizedResponse;
    
                case WebExceptionStatus.Success:
                    return ErrorCodes.Success;

                case WebExceptionStatus.Timeout:
                    return ErrorCodes.Timeout;

                case WebExceptionStatus.TrustFailure:
                    return ErrorCodes.CertificateValidationFailed;

                case WebExceptionStatus.UnknownError:
                    return ErrorCodes.UnknownError;

                // Statuses not listed above, such as cache-policy or pipeline failures, become
                // UnknownError.
                default:
                    return ErrorCodes.UnknownError;
            }
        }

        /// <summary>
        /// Every non-web exception gets the same code, and the argument is not inspected.
        /// </summary>
        public static ErrorCodes InterpretException(System.Exception sysex)
        {
            return ErrorCodes.SystemException;
        }

        /// <summary>
        /// The message depends only on the mapped code; a 404, for example, carries the text
        /// registered for URINotFound.
        /// </summary>
        public static ValsaFen.Common.Exception CreateCommonException(WebException webex)
        {
            ErrorCodes errorCode = InterpretException(webex);
            string msg = ErrorStrings.GetString(errorCode);
            ValsaFen.Common.Exception e = new ValsaFen.Common.Exception(errorCode, msg);
            e.ActualException = webex;

            return e;
        }

        /// <summary>
        /// The overload is chosen by static type, so a WebException held in a System.Exception
        /// variable lands here and becomes SystemException.
        /// </summary>
        public static ValsaFen.Common.Exception CreateCommonException(System.Exception sysex)
        {
            ErrorCodes errorCode = InterpretException(sysex);
            string msg = ErrorStrings.GetString(errorCode);
            ValsaFen.Common.Exception e = new ValsaFen.Common.Exception(errorCode, msg);
            e.ActualException = sysex;

            return e;
        }

        /// <summary>
        /// Protected, so only derived classes can create an instance.
        /// </summary>
        protected ErrorInterpreter()
        {

        }
    }
}
