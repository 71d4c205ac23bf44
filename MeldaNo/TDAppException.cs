namespace MeldaNo
{
	using System;
	using System.Collections;
	using System.Reflection;

	//==========================================================
	/// <summary>
	/// MeldaNo.TDAppException
	/// </summary>
	public sealed class TDAppException : ApplicationException
	{
		/// <summary>
		/// Static, so every constructor overwrites it and it holds the calling assembly of the most
		/// recently built instance, not of this one.
		/// </summary>
		private static System.Reflection.Assembly mCallingAssembly;
		private String mID = "";
		private String mMessageText = "";

		//------------------------------------------------------
		/// <summary>
		/// Default Constructor
		/// </summary>
		public TDAppException(String exID)
		{
			// GetCallingAssembly is read here, inside the constructor, so it names the assembly
			// that created the exception.
			mCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			init(exID, "");
		}

		//------------------------------------------------------
		/// <summary>
		/// Message Assignment Constructor
		/// </summary>
		public TDAppException(String exID, String altText)
		{
			mCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			init(exID, altText);
		}

		//------------------------------------------------------
		/// <summary>
		/// Message Assignment Constructor With Inner Exception object.
		/// </summary>
		public TDAppException(String exID, String altText, System.Exception InnerException)
			: base("", InnerException)
		{
			mCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			init(exID, altText);
		}

		//------------------------------------------------------
		/// <summary>
		/// Message override.
		/// </summary>
		public override String Message
		{
			// Returns only the alternate text passed in, never the base message, so the
			// one-argument constructor yields an empty Message.
			get { return mMessageText; }
		}

		//------------------------------------------------------
		/// <summary>
		/// The Exception ID text
		/// </summary>
		public String ID
		{
			get
			{
				return mID;
			}
			set
			{
				mID = value;
			}
		}

		//------------------------------------------------------
		/// <summary>
		/// The Private Initialization
		/// </summary>
		private void init(String exID, String altText)
		{
			mID = exID;
			mMessageText = altText;
		}

		//------------------------------------------------------
		public void Log()
		{
			Logger.Log(mMessageText);
		}

		//------------------------------------------------------
		public void SendToConsole()
		{
			Console.WriteLine();
		}

		//------------------------------------------------------
		public Object GetFullMessage()
		{
			// Minus one means no limit on how many inner exceptions are walked.
			return GetFullMessage(false, -1);
		}

		//------------------------------------------------------
		public String GetFullMessage(Boolean includeTDAppExceptionsOnly)
		{
			return GetFullMessage(includeTDAppExceptionsOnly, -1);
		}

		//------------------------------------------------------
		public String GetFullMessage
		(
			Boolean	includeTDAppExceptionsOnly,		// If true, then only TDAppExceptions are included in the return value.
			int	numberOfNestedExceptionsToProcess	// The number of InnerException recursions to perform.
		)
		{
			String fullMessage = null;
			int	exceptionCount = 0;
			System.Exception currentException = null;
			String currentMessage = null;
			bool exceptionLevelExceeded = false;
			bool includeMessage = false;
			bool isTDAppException = false;
			// Keys are IDs of nested TDAppExceptions already appended, so a repeated ID adds no
			// text. The outer exception's own ID is never added, so an inner one sharing it is
			// still appended once.
			Hashtable exceptionIDHashtable = new Hashtable();

			try
			{
				// This is the base exception message.
				fullMessage = this.Message;

				currentException = this.InnerException;

				// Check InnerException messages until we find a null or reach some specified limit.
				while (currentException != null && !exceptionLevelExceeded)
				{
					// Keep track of how many nested exceptions have been processed.
					exceptionCount += 1;

					// If the limit on nested exception messages has been specified and we have processed
					// that many nested exceptions, then set a flag so that we exit the check loop.
					if (numberOfNestedExceptionsToProcess != -1 && numberOfNestedExceptionsToProcess < exceptionCount)
					{
						exceptionLevelExceeded = true;
					}

					// If we have not exited the check loop, then check message.
					if (!exceptionLevelExceeded)
					{
						// Presume we are going to include this message.
						includeMessage = true;

						// Check the InnerException type.
						isTDAppException = (currentException.GetType().Equals(this.GetType()));
						// When filtering, other exception types add no text, but the walk still
						// continues through their InnerException.
						if (includeTDAppExceptionsOnly && !isTDAppException)
						{
							includeMessage = false;
						}

						// If the InnerException is one of ours, then check the ID.
						if (isTDAppException)
						{
							TDAppException exx = (TDAppException)currentException;

							// Hashtable.Add throws on a duplicate key, so this check is needed
							// before adding. A null ID would make ContainsKey throw, and the catch
							// then returns the text built so far.
							if (exceptionIDHashtable.ContainsKey(exx.ID))
							{
								currentMessage = "";
							}
							else
							{
								currentMessage = exx.Message;
								exceptionIDHashtable.Add(exx.ID, exx.ID);
							}
						}
						else
						{
							currentMessage = currentException.Message;
						}

						// Add the appropriate parts to construct an expanded message.
						if (includeMessage && currentMessage != null && currentMessage.Length > 0)
						{
							// Add spacer if new text will be appended.
							fullMessage = fullMessage + "  " + currentMessage;
						}

						currentException = currentException.InnerException;
					}
				}

				return fullMessage;
			}
			catch (System.Exception)
			{
				// Any failure returns the message gathered up to that point instead of propagating
				// out of error reporting.
				return fullMessage;
			}
		}
	}
}
