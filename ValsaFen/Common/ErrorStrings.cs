/*
 * Turns ErrorCodes values into message strings, and carries the details of a failure in an
 * exception type. ErrorStrings.GetString has three overloads. The one-argument form returns the
 * GaldaBex.ApplicationConfiguration member named after the code. The two- and three-argument forms
 * pick a variant of that text for the Publish, Subscribe or Synchronize action and, for two codes,
 * for the IxlaRen server type; otherwise they fall back to the one-argument form. Exception pairs
 * an interpreted code and message, fixed when it is built, with settable raw details of the
 * underlying failure.
 */
using System;

namespace ValsaFen.Common
{

	/// <summary>
	/// Stateless lookup: every method is static and only reads GaldaBex.ApplicationConfiguration,
	/// so calls need no setup or ordering beyond whatever that type requires.
	/// </summary>
	public class ErrorStrings
	{

		/// <summary>
		/// Maps a code to its generic text by returning the GaldaBex.ApplicationConfiguration
		/// member whose name is ErrorCode followed by the code's name, for example
		/// ErrorCodes.Timeout to ErrorCodeTimeout. The action-aware overloads call this whenever
		/// they have no specific variant, so changing a string here also changes their fallback
		/// text.
		/// </summary>
		public static String GetString(ErrorCodes ec)
		{
			// Every case returns at once, so there is no fall-through; adding a new ErrorCodes
			// member needs a new case here or it gets the default text.
			switch (ec)
			{
				case ErrorCodes.Success:
					return GaldaBex.ApplicationConfiguration.ErrorCodeSuccess;
				case ErrorCodes.WebServicesNotFound:
					return GaldaBex.ApplicationConfiguration.ErrorCodeWebServicesNotFound;
				case ErrorCodes.ContentTypeException:
					return GaldaBex.ApplicationConfiguration.ErrorCodeContentTypeException;
				case ErrorCodes.RequestTimeTooSkewed:
					return GaldaBex.ApplicationConfiguration.ErrorCodeRequestTimeTooSkewed;
				case ErrorCodes.AccountSuspended:
					return GaldaBex.ApplicationConfiguration.ErrorCodeAccountSuspended;
				case ErrorCodes.UnknownError:
					return GaldaBex.ApplicationConfiguration.ErrorCodeUnknownError;
				case ErrorCodes.UniqueToSystem:
					return GaldaBex.ApplicationConfiguration.ErrorCodeUniqueToSystem;
				case ErrorCodes.ConnectionFailed:
					return GaldaBex.ApplicationConfiguration.ErrorCodeConnectionFailed;
				case ErrorCodes.ConnectionClosed:
					return GaldaBex.ApplicationConfiguration.ErrorCodeConnectionClosed;
				case ErrorCodes.HostNameUnresolved:
					return GaldaBex.ApplicationConfiguration.ErrorCodeHostNameUnresolved;
				case ErrorCodes.PendingAsynchronousCall:
					return GaldaBex.ApplicationConfiguration.ErrorCodePendingAsynchronousCall;
				case ErrorCodes.ProtocolError:
					return GaldaBex.ApplicationConfiguration.ErrorCodeProtocolError;
				case ErrorCodes.ProxyNameUnresolved:
					return GaldaBex.ApplicationConfiguration.ErrorCodeProxyNameUnresolved;
				case ErrorCodes.ReceiveFailed:
					return GaldaBex.ApplicationConfiguration.ErrorCodeReceiveFailed;
				case ErrorCodes.RequestCanceled:
					return GaldaBex.ApplicationConfiguration.ErrorCodeRequestCanceled;
				case ErrorCodes.SSLConnectionFailed:
					return GaldaBex.ApplicationConfiguration.ErrorCodeSSLConnectionFailed;
				case ErrorCodes.SendFailed:
					return GaldaBex.ApplicationConfiguration.ErrorCodeSendFailed;
				case ErrorCodes.UnrecognizedResponse:
					return GaldaBex.ApplicationConfiguration.ErrorCodeUnrecognizedResponse;
				case ErrorCodes.Timeout:
					return GaldaBex.ApplicationConfiguration.ErrorCodeTimeout;
				case ErrorCodes.CertificateValidationFailed:
					return GaldaBex.ApplicationConfiguration.ErrorCodeCertificateValidationFailed;
				case ErrorCodes.URINotFound:
					return GaldaBex.ApplicationConfiguration.ErrorCodeURINotFound;
				case ErrorCodes.Forbidden:
					return GaldaBex.ApplicationConfiguration.ErrorCodeForbidden;
				case ErrorCodes.Unauthorized:
					return GaldaBex.ApplicationConfiguration.ErrorCodeUnauthorized;
				case ErrorCodes.UseProxy:
					return GaldaBex.ApplicationConfiguration.ErrorCodeUseProxy;
				case ErrorCodes.SystemException:
					return GaldaBex.ApplicationConfiguration.ErrorCodeSystemException;
				case ErrorCodes.LockFailed:
					return GaldaBex.ApplicationConfiguration.ErrorCodeLockFailed;
				case ErrorCodes.UnlockFailed:
					return GaldaBex.ApplicationConfiguration.ErrorCodeUnlockFailed;
				case ErrorCodes.UnknownRequestor:
					return GaldaBex.ApplicationConfiguration.ErrorCodeUnknownRequestor;
				case ErrorCodes.NullRecordSet:
					return GaldaBex.ApplicationConfiguration.ErrorCodeNullRecordSet;
				case ErrorCodes.NullModel:
					return GaldaBex.ApplicationConfiguration.ErrorCodeNullModel;
				case ErrorCodes.ModelTypeMismatch:
					return GaldaBex.ApplicationConfiguration.ErrorCodeModelTypeMismatch;
				case ErrorCodes.InvalidEmail:
					return GaldaBex.ApplicationConfiguration.ErrorCodeInvalidEmail;
				case ErrorCodes.NullUserID:
					return GaldaBex.ApplicationConfiguration.ErrorCodeNullUserID;
				case ErrorCodes.NullRequestor:
					return GaldaBex.ApplicationConfiguration.ErrorCodeNullRequestor;
				case ErrorCodes.ServiceRefusedAction:
					return GaldaBex.ApplicationConfiguration.ErrorCodeServiceRefusedAction;
				case ErrorCodes.RecordSetParsing:
					return GaldaBex.ApplicationConfiguration.ErrorCodeRecordSetParsing;
				case ErrorCodes.DeleteFileFailed:
					return GaldaBex.ApplicationConfiguration.ErrorCodeDeleteFileFailed;
				case ErrorCodes.ComputerIsOffline:
					return GaldaBex.ApplicationConfiguration.ErrorCodeComputerIsOffline;
				case ErrorCodes.ServerNotFound:
					return GaldaBex.ApplicationConfiguration.ErrorCodeServerNotFound;
				case ErrorCodes.CreateProjectToolFailed:
					return GaldaBex.ApplicationConfiguration.ErrorCodeCreateProjectToolFailed;
				case ErrorCodes.CreateLinksToolFailed:
					return GaldaBex.ApplicationConfiguration.ErrorCodeCreateLinksToolFailed;
				case ErrorCodes.CreateLibraryToolFailed:
					return GaldaBex.ApplicationConfiguration.ErrorCodeCreateLibraryToolFailed;
				case ErrorCodes.CreateDiscussionToolFailed:
					return GaldaBex.ApplicationConfiguration.ErrorCodeCreateDiscussionToolFailed;
				case ErrorCodes.ProjectToolNotFound:
					return GaldaBex.ApplicationConfiguration.ErrorCodeProjectToolNotFound;
				case ErrorCodes.LinksToolNotFound:
					return GaldaBex.ApplicationConfiguration.ErrorCodeLinksToolNotFound;
				case ErrorCodes.LibraryToolNotFound:
					return GaldaBex.ApplicationConfiguration.ErrorCodeLibraryToolNotFound;
				case ErrorCodes.DiscussionToolNotFound:
					return GaldaBex.ApplicationConfiguration.ErrorCodeDiscussionToolNotFound;
				case ErrorCodes.PublicConnectionNotFound:
					return GaldaBex.ApplicationConfiguration.ErrorCodePublicConnectionNotFound;
				case ErrorCodes.MemberRequestorNotFound:
					return GaldaBex.ApplicationConfiguration.ErrorCodeMemberRequestorNotFound;
				case ErrorCodes.LinkRequestorNotFound:
					return GaldaBex.ApplicationConfiguration.ErrorCodeLinkRequestorNotFound;
				case ErrorCodes.ProjectRequestorNotFound:
					return GaldaBex.ApplicationConfiguration.ErrorCodeProjectRequestorNotFound;
				case ErrorCodes.UserCanceledAuthentication:
					return GaldaBex.ApplicationConfiguration.ErrorCodeUserCanceledAuthentication;
				case ErrorCodes.UriError:
					return GaldaBex.ApplicationConfiguration.ErrorCodeUriError;
				case ErrorCodes.WorkspaceNameTooLong:
					return GaldaBex.ApplicationConfiguration.ErrorCodeWorkspaceNameTooLong;
				case ErrorCodes.CreateChannelToolFailed:
					return GaldaBex.ApplicationConfiguration.ErrorCodeCreateChannelToolFailed;
				case ErrorCodes.CreateTaskToolFailed:
					return GaldaBex.ApplicationConfiguration.ErrorCodeCreateTaskToolFailed;
				case ErrorCodes.TaskToolNotFound:
					return GaldaBex.ApplicationConfiguration.ErrorCodeTaskToolNotFound;
				case ErrorCodes.HyperlinksToolNotFound:
					return GaldaBex.ApplicationConfiguration.ErrorCodeHyperlinksToolNotFound;
				case ErrorCodes.ToolNotFound:
					return GaldaBex.ApplicationConfiguration.ErrorCodeToolNotFound;
				case ErrorCodes.GrooveNotFound:
					return GaldaBex.ApplicationConfiguration.ErrorCodeGrooveNotFound;
				case ErrorCodes.SyncRootNotFound:
					return GaldaBex.ApplicationConfiguration.ErrorCodeSyncRootNotFound;
				case ErrorCodes.SiteAlreadyExists:
					return GaldaBex.ApplicationConfiguration.ErrorCodeSiteAlreadyExists;
				case ErrorCodes.DefaultEmailRequired:
					return GaldaBex.ApplicationConfiguration.ErrorCodeDefaultEmailRequired;
				case ErrorCodes.DefaultDisplayNameRequired:
					return GaldaBex.ApplicationConfiguration.ErrorCodeDefaultDisplayNameRequired;
				case ErrorCodes.DataNotFound:
					return GaldaBex.ApplicationConfiguration.ErrorCodeDataNotFound;
				case ErrorCodes.MembershipNotFound:
					return GaldaBex.ApplicationConfiguration.ErrorCodeMembershipNotFound;
				// Catches any code not named above, including an integer cast to ErrorCodes that
				// matches no member, and returns the shared default error text instead of
				// throwing.
				default:
					return GaldaBex.ApplicationConfiguration.ErrorCodeDefaultError;
			}
		}

		/// <summary>
		/// Convenience form for callers with no server type. Passing ServerTypes.None sends the
		/// server-type checks for LockFailed and ProjectToolNotFound to their plain branches. For
		/// example, (LockFailed, Subscribe) yields ErrorCodeLockFailedSubscribe, never the Cloud or
		/// Local variant.
		/// </summary>
		public static String GetString(ErrorCodes ec, Actions action)
		{
			return GetString(ec, action, IxlaRen.ServerTypes.None);
		}

		/// <summary>
		/// Refines the text for 13 codes by action and, in two places, by server type; all other
		/// codes go straight to the one-argument overload. Only Publish, Subscribe and Synchronize
		/// select a variant. Any other Actions value returns the generic text. Example:
		/// (ConnectionFailed, Subscribe, anything) returns ErrorCodeConnectionFailedSubscribe,
		/// while ConnectionFailed with any other action returns ErrorCodeConnectionFailed.
		/// </summary>
		public static String GetString(ErrorCodes ec, Actions action, IxlaRen.ServerTypes serverType)
		{
			// Each case ends in a return on every branch of its if chain, so control never falls
			// into the next case label.
			switch (ec)
			{
				// The same three-way pattern repeats for most cases below: a Publish, Subscribe or
				// Synchronize member, else the generic text. The server type is ignored here.
				case ErrorCodes.ConnectionFailed:
					if (action == Actions.Publish)
					{
						return GaldaBex.ApplicationConfiguration.ErrorCodeConnectionFailedPublish;
					}
					else if (action == Actions.Subscribe)
					{
						return GaldaBex.ApplicationConfiguration.ErrorCodeConnectionFailedSubscribe;
					}
					else if (action == Actions.Synchronize)
					{
						return GaldaBex.ApplicationConfiguration.ErrorCodeConnectionFailedSynchronize;
					}
					else
					{
						// Fallback for actions without a specific message; it reuses the generic
						// mapping rather than the default error text.
						return GetString(ec);
					}
				case ErrorCodes.ConnectionClosed:
					if (action == Actions.Publish)
					{
						return GaldaBex.ApplicationConfiguration.ErrorCodeConnectionClosedPublish;
					}
					else if (action == Actions.Subscribe)
					{
						return GaldaBex.ApplicationConfiguration.ErrorCodeConnectionClosedSubscribe;
					}
					else if (action == Actions.Synchronize)
					{
						return GaldaBex.ApplicationConfiguration.ErrorCodeConnectionClosedSynchronize;
					}
					else
					{
						return GetString(ec);
					}
				case ErrorCodes.HostNameUnresolved:
					if (action == Actions.Publish)
					{
						return GaldaBex.ApplicationConfiguration.ErrorCodeHostNameUnresolvedPublish;
					}
					else if (action == Actions.Subscribe)
					{
						return GaldaBex.ApplicationConfiguration.ErrorCodeHostNameUnresolvedSubscribe;
					}
					else if (action == Actions.Synchronize)
					{
						return GaldaBex.ApplicationConfiguration.ErrorCodeHostNameUnresolvedSynchronize;
					}
					else
					{
						return GetString(ec);
					}
				case ErrorCodes.ReceiveFailed:
					if (action == Actions.Publish)
					{
						return GaldaBex.ApplicationConfiguration.ErrorCodeReceiveFailedPublish;
					}
					else if (action == Actions.Subscribe)
					{
						return GaldaBex.ApplicationConfiguration.ErrorCodeReceiveFailedSubscribe;
					}
					else if (action == Actions.Synchronize)
					{
						return GaldaBex.ApplicationConfiguration.ErrorCodeReceiveFailedSynchronize;
					}
					else
					{
						return GetString(ec);
					}
				case ErrorCodes.RequestCanceled:
					if (action == Actions.Publish)
					{
						return GaldaBex.ApplicationConfiguration.ErrorCodeRequestCanceledPublish;
					}
					else if (action == Actions.Subscribe)
					{
						return GaldaBex.ApplicationConfiguration.ErrorCodeRequestCanceledSubscribe;
					}
					else if (action == Actions.Synchronize)
					{
						return GaldaBex.ApplicationConfiguration.ErrorCodeRequestCanceledSynchronize;
					}
					else
					{
						return GetString(ec);
					}
				// URINotFound has no Publish variant, so Publish gets the same generic text as an
				// unrecognised action; only Subscribe and Synchronize get specific strings.
				case ErrorCodes.URINotFound:
					if (action == Actions.Publish)
					{
						return GetString(ec);
					}
					else if (action == Actions.Subscribe)
					{
						return GaldaBex.ApplicationConfiguration.ErrorCodeURINotFoundSubscribe;
					}
					else if (action == Actions.Synchronize)
					{
						return GaldaBex.ApplicationConfiguration.ErrorCodeURINotFoundSynchronize;
					}
					else
					{
						return GetString(ec);
					}
				case ErrorCodes.Unauthorized:
					if (action == Actions.Publish)
					{
						return GaldaBex.ApplicationConfiguration.ErrorCodeUnauthorizedPublish;
					}
					else if (action == Actions.Subscribe)
					{
						return GaldaBex.ApplicationConfiguration.ErrorCodeUnauthorizedSubscribe;
					}
					else if (action == Actions.Synchronize)
					{
						return GaldaBex.ApplicationConfiguration.ErrorCodeUnauthorizedSynchronize;
					}
					else
					{
						return GetString(ec);
					}
				// LockFailed has no Publish variant. For Subscribe and Synchronize it also
				// branches on server type, so it is one of only two cases where serverType affects
				// the result.
				case ErrorCodes.LockFailed:
					if (action == Actions.Publish)
					{
						return GetString(ec);
					}
					else if (action == Actions.Subscribe)
					{
						// TeamService selects the Cloud suffix and Content selects the Local
						// suffix. Any other server type, including the None passed by the
						// two-argument overload, gets the unsuffixed string. Example: (LockFailed,
						// Synchronize, Content) returns ErrorCodeLockFailedSynchronizeLocal.
						if (serverType == IxlaRen.ServerTypes.TeamService)
						{
							return GaldaBex.ApplicationConfiguration.ErrorCodeLockFailedSubscribeCloud;
						}
						else if (serverType == IxlaRen.ServerTypes.Content)
						{
							return GaldaBex.ApplicationConfiguration.ErrorCodeLockFailedSubscribeLocal;
						}
						else
						{
							return GaldaBex.ApplicationConfiguration.ErrorCodeLockFailedSubscribe;
						}
					}
					else if (action == Actions.Synchronize)
					{
						if (serverType == IxlaRen.ServerTypes.TeamService)
						{
							return GaldaBex.ApplicationConfiguration.ErrorCodeLockFailedSynchronizeCloud;
						}
						else if (serverType == IxlaRen.ServerTypes.Content)
						{
							return GaldaBex.ApplicationConfiguration.ErrorCodeLockFailedSynchronizeLocal;
						}
						else
						{
							return GaldaBex.ApplicationConfiguration.ErrorCodeLockFailedSynchronize;
						}
					}
					else
					{
						return GetString(ec);
					}
				case ErrorCodes.ComputerIsOffline:
					if (action == Actions.Publish)
					{
						return GaldaBex.ApplicationConfiguration.ErrorCodeComputerIsOfflinePublish;
					}
					else if (action == Actions.Subscribe)
					{
						return GaldaBex.ApplicationConfiguration.ErrorCodeComputerIsOfflineSubscribe;
					}
					else if (action == Actions.Synchronize)
					{
						return GaldaBex.ApplicationConfiguration.ErrorCodeComputerIsOfflineSynchronize;
					}
					else
					{
						return GetString(ec);
					}
				case ErrorCodes.ServerNotFound:
					if (action == Actions.Publish)
					{
						return GaldaBex.ApplicationConfiguration.ErrorCodeServerNotFoundPublish;
					}
					else if (action == Actions.Subscribe)
					{
						return GaldaBex.ApplicationConfiguration.ErrorCodeServerNotFoundSubscribe;
					}
					else if (action == Actions.Synchronize)
					{
						return GaldaBex.ApplicationConfiguration.ErrorCodeServerNotFoundSynchronize;
					}
					else
					{
						return GetString(ec);
					}
				// ProjectToolNotFound checks the server type only under Publish, the reverse of
				// LockFailed. Subscribe and Synchronize each have a single string whatever the
				// server type.
				case ErrorCodes.ProjectToolNotFound:
					if (action == Actions.Publish)
					{
						// Same suffix rule as for LockFailed: TeamService maps to Cloud, Content
						// to Local, anything else to the plain Publish text.
						if (serverType == IxlaRen.ServerTypes.TeamService)
						{
							return GaldaBex.ApplicationConfiguration.ErrorCodeProjectToolNotFoundPublishCloud;
						}
						else if (serverType == IxlaRen.ServerTypes.Content)
						{
							return GaldaBex.ApplicationConfiguration.ErrorCodeProjectToolNotFoundPublishLocal;
						}
						else
						{
							return GaldaBex.ApplicationConfiguration.ErrorCodeProjectToolNotFoundPublish;
						}
					}
					else if (action == Actions.Subscribe)
					{
						return GaldaBex.ApplicationConfiguration.ErrorCodeProjectToolNotFoundSubscribe;
					}
					else if (action == Actions.Synchronize)
					{
						return GaldaBex.ApplicationConfiguration.ErrorCodeProjectToolNotFoundSynchronize;
					}
					else
					{
						return GetString(ec);
					}
				case ErrorCodes.LinksToolNotFound:
					if (action == Actions.Publish)
					{
						return GaldaBex.ApplicationConfiguration.ErrorCodeLinksToolNotFoundPublish;
					}
					else if (action == Actions.Subscribe)
					{
						return GaldaBex.ApplicationConfiguration.ErrorCodeLinksToolNotFoundSubscribe;
					}
					else if (action == Actions.Synchronize)
					{
						return GaldaBex.ApplicationConfiguration.ErrorCodeLinksToolNotFoundSynchronize;
					}
					else
					{
						return GetString(ec);
					}
				case ErrorCodes.ProjectRequestorNotFound:
					if (action == Actions.Publish)
					{
						return GaldaBex.ApplicationConfiguration.ErrorCodeProjectRequestorNotFoundPublish;
					}
					else if (action == Actions.Subscribe)
					{
						return GaldaBex.ApplicationConfiguration.ErrorCodeProjectRequestorNotFoundSubscribe;
					}
					else if (action == Actions.Synchronize)
					{
						return GaldaBex.ApplicationConfiguration.ErrorCodeProjectRequestorNotFoundSynchronize;
					}
					else
					{
						return GetString(ec);
					}
				// Codes with no action-specific variants, for example Timeout, return their
				// generic text whatever the action and server type.
				default:
					return GetString(ec);
			}
		}

	}

	/// <summary>
	/// Within this namespace the name Exception refers to this class, not System.Exception, so code
	/// here must write System.Exception to mean the framework type, as the field below does. It
	/// derives from ApplicationException, so a catch of that type or of System.Exception also
	/// catches it.
	/// </summary>
	public class Exception : System.ApplicationException
	{

		/// <summary>
		/// Fully qualified on purpose: an unqualified Exception here would mean this class itself.
		/// It holds the underlying framework exception, if a caller sets one, and stays null until
		/// then.
		/// </summary>
		private System.Exception m_actualException;
		/// <summary>
		/// Numeric code from the underlying failure; it is 0 until set, so 0 cannot be told apart
		/// from never assigned.
		/// </summary>
		private int m_actualErrorCode;
		/// <summary>
		/// Message text from the underlying failure, kept apart from the interpreted message; null
		/// until a caller sets it.
		/// </summary>
		private String m_actualErrorMessage;
		/// <summary>
		/// The program's own classification of the failure, assigned only by the constructor.
		/// </summary>
		private ErrorCodes m_interpretedErrorCode;
		/// <summary>
		/// Message text that goes with the interpreted code; like the code, it is fixed at
		/// construction.
		/// </summary>
		private String m_interpretedErrorMessage;

		/// <summary>
		/// Optional context about the request that failed. These three strings are not set by the
		/// constructor and stay null unless a caller assigns them.
		/// </summary>
		private String m_url;
		private String m_method;
		private String m_rawInformation;

		public System.Exception ActualException
		{
			get
			{
				return m_actualException;
			}
			set
			{
				m_actualException = value;
			}
		}

		public int ActualErrorCode
		{
			get
			{
				return m_actualErrorCode;
			}
			set
			{
				m_actualErrorCode = value;
			}
		}

		public String ActualErrorMessage
		{
			get
			{
				return m_actualErrorMessage;
			}
			set
			{
				m_actualErrorMessage = value;
			}
		}

		/// <summary>
		/// Read-only: the interpreted code and message can only be supplied through the
		/// constructor, so they cannot drift apart after the exception is built.
		/// </summary>
		public ErrorCodes InterpretedErrorCode
		{
			get
			{
				return m_interpretedErrorCode;
			}
		}

		/// <summary>
		/// Returns the message given to the constructor; the inherited Message property does not
		/// return this text, so handlers that want it must read this property.
		/// </summary>
		public String InterpretedErrorMessage
		{
			get
			{
				return m_interpretedErrorMessage;
			}
		}

		public String Url
		{
			get
			{
				return m_url;
			}
			set
			{
				m_url = value;
			}
		}

		public String Method
		{
			get
			{
				return m_method;
			}
			set
			{
				m_method = value;
			}
		}

		public String RawInformation
		{
			get
			{
				return m_rawInformation;
			}
			set
			{
				m_rawInformation = value;
			}
		}

		/// <summary>
		/// Takes only the interpreted pair; the actual exception, code, message, Url, Method and
		/// RawInformation are filled in afterwards through their setters. The base constructor is
		/// called with no arguments, so the inherited Message and InnerException do not reflect
		/// interpretedErrorMessage or ActualException.
		/// </summary>
		public Exception(ErrorCodes interpretedErrorCode, String interpretedErrorMessage)
		{
			// Stores the arguments as given; neither is checked, so a null message is kept as
			// null.
			m_interpretedErrorCode = interpretedErrorCode;
			m_interpretedErrorMessage = interpretedErrorMessage;
		}

	}

}
