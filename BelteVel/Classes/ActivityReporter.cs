using System;
using ValsaFen.Information;
using ValsaFen.Common;
using MeldaNo;
using C1.Win.C1Ribbon;
using System.Windows.Forms;

namespace BelteVel.Classes
{
	/// <summary>
	/// Implementation of IActivityReporter for standalone applications.
	/// </summary>
	public class ActivityReporter : IActivityReporter
	{
		/// <summary>
		/// Upper bound for mCurrentStep and the dividend for the step size; AddStep stops advancing
		/// once mCurrentStep reaches it.
		/// </summary>
		private int mExtent = 0;																			// Total of steps
		private int mSteps = 0;																				// Current total number of steps.
		private int mStepSize = 0;																			// Progress step size
		private int mCurrentStep = 0;																		// Current step
		private bool mCancel = false;																		// Indicates if user has cancelled
		private bool mIgnoreSteps = false;																	// Ignore all stepping messages
        private ErrorCodes mStatus = ValsaFen.Common.ErrorCodes.Success;									// Return status
		private ACTIONS mAction = ACTIONS.IS_NO_ACTION;														// Latest action
        private C1.Win.C1Ribbon.C1StatusBar mStatusBar = null;												// Main window status bar
        private C1.Win.C1Ribbon.RibbonLabel mLabel = null;													// Main window status bar label 
        private ListBox mListBoxOutput = null;																// List box for operation messages.
        private C1.Win.C1Ribbon.RibbonProgressBar mProgressBar = null;										// Main window scheduling progress bar

		/// <summary>
		/// Cancel flag
		/// </summary>
        public bool Cancel
		{
			get
			{
			    return this.mCancel;
			}
			set
			{
				this.mCancel = value;
			}
		}

		/// <summary>
		/// Flag to ignore the addition and subtraction of steps (for updates within a given step).
		/// </summary>
		public bool IgnoreSteps
		{
			get
			{
				return mIgnoreSteps;
			}
			set
			{
				mIgnoreSteps = value;
			}
		}

		/// <summary>
		/// Status code return
		/// </summary>
        public ErrorCodes Status
		{
			get
			{
				return mStatus;
			}
			set
			{
				mStatus = value;
			}
		}

		/// <summary>
		/// Last action performed (required to revert back to the last action)
		/// </summary>
		public ACTIONS Action
		{
			get
			{
				return mAction;
			}
			set
			{
				mAction = value;
			}
		}

		/// <summary>
		/// Set the number of subordinate steps for a particular step.  This is required so that the
		/// increment attribute can be properly calculated.
		/// </summary>
		public int Steps
		{
			get
			{
				return mSteps;
			}
			set
			{
				mSteps = value;
				// Zero steps would divide by zero below, so the step size is forced to 0 and the
				// bar stays at 0.
				if (value == 0)
				{
					mStepSize = 0;
					return;
				}
				// Integer division truncates: an extent of 100 over 3 steps gives 33, so three
				// steps fill the bar only to 99.
				mStepSize = mExtent / mSteps;
			}
		}

		/// <summary>
		/// Accesses the current step - used when ignoring increments and decrements
		/// </summary>
		public int CurrentStep
		{
			get
			{
				return mCurrentStep;
			}
		}

		/// <summary>
		/// Current process information text
		/// </summary>
		public string Activity
		{
			get
			{
				return mActivity;
			}
			set
			{
                mActivity = value;
                // The label and status bar have no null check, so setting Activity needs both
                // controls to be set.
                this.mLabel.Text = this.mActivity;
			    this.mStatusBar.Refresh();
			}
		}
		private string mActivity = "";

		/// <summary>
		/// Error messages (adds an item to the list box)
		/// </summary>
		public string Message
		{
			get
			{
				return mMessage;
			}
			set
			{
				mMessage = value;
				// The list box may be null, and a null message is stored but never added to the
				// list.
				if (mListBoxOutput != null && mMessage != null)
				{
					mListBoxOutput.Items.Add(mMessage);
					// Selecting the last item scrolls the newest message into view.
					mListBoxOutput.SelectedIndex = mListBoxOutput.Items.Count - 1;
					mListBoxOutput.Refresh();
				}
			}
		}
		private string mMessage = "";

		/// <summary>
		/// One of the two constructors for the ActivityReporter.
		/// </summary>
		/// <param name="extent">Extent for this step.</param>
		/// <param name="statusBar">PMWindow status bar.</param>
		/// <param name="listBoxOutput">Output box for each process (may be null).</param>
		/// <param name="label">The label control for phase/display text.</param>
		/// <param name="progressBar">the progress bar do present progress.</param>
        public ActivityReporter(int extent, C1.Win.C1Ribbon.C1StatusBar statusBar, ListBox listBoxOutput, C1.Win.C1Ribbon.RibbonLabel label, C1.Win.C1Ribbon.RibbonProgressBar progressBar)
		{
			mExtent = extent;
			mStatusBar = statusBar;
			mListBoxOutput = listBoxOutput;
			mLabel = label;
			mProgressBar = progressBar;
		}

		/// <summary>
		/// The other constructor: a reporter with no window. Its extent is 0, so steps show
		/// nothing; messages are kept in Message and errors are logged.
		/// </summary>
		public ActivityReporter()
		{
		}

		/// <summary>
		/// Add a step
		/// </summary>
		/// <param name="activity">Text for the activity</param>
		public void AddStep(string activity)
		{
			// Once mCurrentStep reaches mExtent, further calls change neither the text nor the
			// bar.
			if (!mIgnoreSteps && mCurrentStep < mExtent)
			{
				// The text changes only when the step counts, so a step ignored through
				// IgnoreSteps leaves the current activity shown.
				this.Activity = activity;
                this.Message = activity;
                mCurrentStep++;
                // The product is capped at the bar's Maximum, because a Value above Maximum is out
                // of range for the progress bar.
                if (mCurrentStep * mStepSize > mProgressBar.Maximum)
                {
					mProgressBar.Value = mProgressBar.Maximum;
				}
				else
				{
					mProgressBar.Value = mCurrentStep * mStepSize;
				}

                mStatusBar.Refresh();
			}
		}

		/// <summary>
		/// Subtract a step
		/// </summary>
		/// <param name="activity">Text for the activity</param>
		public void SubStep(string activity)
		{
			// The count never goes below zero, so the bar value is never negative here.
			if (!mIgnoreSteps && mCurrentStep > 0)
			{
				this.Activity = activity;
				mCurrentStep--;
				// Unlike AddStep, there is no cap at Maximum here; the value only shrinks from a
				// value that was already capped.
				mProgressBar.Value = mCurrentStep * mStepSize;
                mStatusBar.Refresh();
			}
		}

		/// <summary>
		/// Currently used to report a warning.
		/// </summary>
		/// <param name="errorCode">Error code.</param>
		/// <param name="message">Message for the warning.</param>
        public void ReportError(ErrorCodes errorCode, string message)
		{
			// The status is overwritten with the latest code, so only the last reported error
			// remains in Status.
			mStatus = errorCode;
			this.Message = message;
			// Logging comes after the list box update, so the message is both shown and logged.
			Logger.LogError(message);
		}
	}
}
