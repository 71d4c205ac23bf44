/*
 * Holds fixed application limits and shared dialog fonts as static members. TDBounds keeps window
 * minimums, a date range, a custom-date range, an auto-synch interval range and character limits
 * in private static fields, read through static get-only properties; SetFormMinimums applies the
 * window minimums to a form. TDFont creates each font the first time its property is read and
 * returns that same instance afterwards, and TDMSetControlFont assigns one font to every control
 * in a collection.
 */
namespace MeldaNo
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	
	//==========================================================
	/// <summary>
	/// Application-wide size, date, interval and text length limits.
	/// </summary>
	public sealed class TDBounds
	{
		/// <summary>
		/// Reported by MinimumWindowWidth and MinimumWindowHeight and applied by SetFormMinimums,
		/// so a form using it cannot be resized below 100 by 100 pixels.
		/// </summary>
		private static int mMinimumWindowWidth = 100;
		private static int mMinimumWindowHeight = 100;

		/// <summary>
		/// StartDate and FinishDate expose this range; MinCustomDate and MaxCustomDate expose the
		/// wider pair below. All four are midnight with zero milliseconds.
		/// </summary>
		private static System.DateTime mStartDate		= new System.DateTime(1990,1,1,0,0,0,0);
		private static System.DateTime mFinishDate		= new System.DateTime(2051,12,31,0,0,0,0);
		private static System.DateTime mMinCustomDate	= new System.DateTime(1753,1,1,0,0,0,0);
		private static System.DateTime mMaxCustomDate	= new System.DateTime(9998,12,31,0,0,0,0);
			
		/// <summary>
		/// These only report the interval range; nothing in this class checks a value against them.
		/// </summary>
		private static int mMinimumAutoSynchIntervalMinutes = 10;
		private static int mMaximumAutoSynchIntervalMinutes = 43200; // 43200 minutes == 30 days.
		
		// SharePoint workspace limitations.
		private static int mSharePointURLCharLimit = 260;
		private static int mSharePointWorkspaceCharLimit = 100;
		/// <summary>
		/// Static field initializers run in declaration order, so the workspace limit above must
		/// stay declared before this line; with it set to 100 this gives (100 / 2) - 2 = 48,
		/// whereas moving it below would make the division read 0 and yield -2.
		/// </summary>
		private static int mSharedProjectFilenameLimit = (mSharePointWorkspaceCharLimit / 2) - 2;
		/// <summary>
		/// Exposed as SharedProjectPathnameLimit, not under this field's name.
		/// </summary>
		private static int mSharedProjectPathLimit = 69;
			
		private static int mProjectNameCharLimit = 255;
		/// <summary>
		/// Exposed as URLLimit; the 260-character SharePoint URL limit above is exposed as
		/// SharePointSiteLimit.
		/// </summary>
		private static int mURLCharLimit = 2038;
		private static int mTaskNotesCharLimit = 64000;
		private static int mFolderNameCharLimit = 255;
		private static int mTaskNameCharLimit = 255;
		private static int mLinkDescriptionCharLimit = 2083;
		private static int mLinkNotesCharLimit = 255;
		private static int mToolTipCharLimit = 255;
		private static int mResourceNameCharLimit = 255;


		/// <summary>
		/// Every other member is static, so an instance of this class carries no state of its own.
		/// </summary>
		public TDBounds()
		{
		}

		//-------------------------------------------------------
		public static void SetFormMinimums(Form	theForm)
		{
			// Replaces any MinimumSize the form already had, so a form that set its own minimum
			// before calling this loses that value.
			theForm.MinimumSize = new System.Drawing.Size(mMinimumWindowWidth, mMinimumWindowHeight);
		}


		//-------------------------------------------------------
		public static int MinimumWindowWidth
		{
			get
			{
				// No member of this class changes the limit fields after their initializers, so
				// each property returns its declared value.
				return mMinimumWindowWidth;
			}
		}

		//-------------------------------------------------------
		public static int MinimumWindowHeight
		{
			get
			{
				return mMinimumWindowHeight;
			}
		}

		//-------------------------------------------------------
		public static int MinimumAutoSynchIntervalMinutes
		{
			get
			{
				return mMinimumAutoSynchIntervalMinutes;
			}
		}

		//-------------------------------------------------------
		public static int MaximumAutoSynchIntervalMinutes
		{
			get
			{
				return mMaximumAutoSynchIntervalMinutes;
			}
		}

		//-------------------------------------------------------
		public static int LinkNotesCharLimit
		{
			get
			{
				return mLinkNotesCharLimit;
			}
		}

		//-------------------------------------------------------
		public static int ResourceNameCharLimit
		{
			get
			{
				return mResourceNameCharLimit;
			}
		}

		//-------------------------------------------------------
		public static int ToolTipCharLimit
		{
			get
			{
				return mToolTipCharLimit;
			}
		}

		//-------------------------------------------------------
		public static int LinkDescriptionCharLimit
		{
			get
			{
				return mLinkDescriptionCharLimit;
			}
		}

		//-------------------------------------------------------
		public static int ProjectNameCharLimit
		{
			get
			{
				return mProjectNameCharLimit;
			}
		}

		//-------------------------------------------------------
		public static int TaskNotesCharLimit
		{
			get
			{
				return mTaskNotesCharLimit;
			}
		}

		//-------------------------------------------------------
		public static int FolderNameCharLimit
		{
			get
			{
				return mFolderNameCharLimit;
			}
		}

		//-------------------------------------------------------
		public static int TaskNameCharLimit
		{
			get
			{
				return mTaskNameCharLimit;
			}
		}

		//-------------------------------------------------------
		public static System.DateTime StartDate
		{
			get
			{
				return mStartDate;
			}
		}

		//-------------------------------------------------------
		public static System.DateTime FinishDate
		{
			get
			{
				return mFinishDate;
			}
		}

		//-------------------------------------------------------
		public static System.DateTime MinCustomDate
		{
			get
			{
				return mMinCustomDate;
			}
		}

		//-------------------------------------------------------
		public static System.DateTime MaxCustomDate
		{
			get
			{
				return mMaxCustomDate;
			}
		}

		//-------------------------------------------------------
		public static int URLLimit
		{
			get
			{
				return mURLCharLimit;
			}
		}

		//-------------------------------------------------------
		public static int SharePointSiteLimit
		{
			get
			{
				return mSharePointURLCharLimit;
			}
		}

		//-------------------------------------------------------
		public static int SharePointWorkspaceLimit
		{
			get
			{
				return mSharePointWorkspaceCharLimit;
			}
		}

		//-------------------------------------------------------
		public static int SharedProjectFilenameLimit
		{
			get
			{
				return mSharedProjectFilenameLimit;
			}
		}

		//-------------------------------------------------------
		public static int SharedProjectPathnameLimit
		{
			get
			{
				return mSharedProjectPathLimit;
			}
		}
	}

	//==========================================================
	public sealed class TDFont
	{
		/// <summary>
		/// Each font field stays null until its property first reads it; nine fields back ten
		/// properties because DialogText and ControlText share mControlText.
		/// </summary>
		private static System.Drawing.Font mDialogBanner;
		private static System.Drawing.Font mDialogLabel;
		private static System.Drawing.Font mDialogExample;
		private static System.Drawing.Font mDialogInstructions;
		private static System.Drawing.Font mDialogButton;
		private static System.Drawing.Font mControlText;
		private static System.Drawing.Font mColumnHeaderText;
		private static System.Drawing.Font mTreeNode;
		private static System.Drawing.Font mLaunchBarSection;

		// Constructor
		//--------------------------------------------------------
		public TDFont()
		{
		}

		//--------------------------------------------------------
		static TDFont()
		{
		}

		//--------------------------------------------------------
		public static void TDMSetControlFont(System.Windows.Forms.Control.ControlCollection ctlCollection, System.Drawing.Font font)
		{
			// Only the controls directly in the collection are assigned; nested children are not
			// visited.
			System.Collections.IEnumerator ie = ctlCollection.GetEnumerator();
			Control c = null;
			while (ie.MoveNext())
			{
				c = (Control)ie.Current;
				// Every control receives the same Font object, so disposing it from one control
				// would affect the others.
				c.Font = font;
			}
		}

		//--------------------------------------------------------
		public static System.Drawing.Font DialogText
		{
			get
			{
				// Created on the first read and cached; later reads return that same instance, so
				// callers must not dispose it.
				if (mControlText == null)
				{
					mControlText = new Font("Tahoma", 8.0f);
				}
				return mControlText;
			}
		}

		//--------------------------------------------------------
		public static System.Drawing.Font ControlText
		{
			get
			{
				// Either this property or DialogText creates the shared font, whichever is read
				// first.
				if (mControlText == null)
				{
					mControlText = new Font("Tahoma", 8.0f);
				}
				return mControlText;
			}
		}

		//--------------------------------------------------------
		public static System.Drawing.Font ColumnHeaderText
		{
			get
			{
				if (mColumnHeaderText == null)
				{
					// The only bold font here; the other Tahoma fonts are 8-point regular.
					mColumnHeaderText = new Font("Tahoma", 8.0f, FontStyle.Bold);
				}
				return mColumnHeaderText;
			}
		}

		//--------------------------------------------------------
		public static System.Drawing.Font DialogBanner
		{
			get
			{
				if (mDialogBanner == null)
				{
					mDialogBanner = new Font("Tahoma", 8.0f);
				}
				return mDialogBanner;
			}
		}

		//--------------------------------------------------------
		public static System.Drawing.Font DialogLabel
		{
			get
			{
				if (mDialogLabel == null)
				{
					mDialogLabel = new Font("Tahoma", 8.0f);
				}
				return mDialogLabel;
			}
		}

		//--------------------------------------------------------
		public static System.Drawing.Font DialogExample
		{
			get
			{
				if (mDialogExample == null)
				{
					mDialogExample = new Font("Tahoma", 8.0f);
				}
				return mDialogExample;
			}
		}

		//--------------------------------------------------------
		public static System.Drawing.Font DialogInstructions
		{
			get
			{
				if (mDialogInstructions == null)
				{
					mDialogInstructions = new Font("Tahoma", 8.0f);
				}
				return mDialogInstructions;
			}
		}

		//--------------------------------------------------------
		public static System.Drawing.Font DialogButton
		{
			get
			{
				if (mDialogButton == null)
				{
					mDialogButton = new Font("Tahoma", 8.0f);
				}
				return mDialogButton;
			}
		}

		//--------------------------------------------------------
		public static System.Drawing.Font LaunchBarSection
		{
			get
			{
				if (mLaunchBarSection == null)
				{
					// Verdana at 10 points, larger than the 8-point fonts used elsewhere in this
					// class.
					mLaunchBarSection = new Font("Verdana", 10.0f);
				}
				return mLaunchBarSection;
			}
		}

		//--------------------------------------------------------
		public static System.Drawing.Font TreeNode
		{
			get
			{
				if (mTreeNode == null)
				{
					// Verdana like LaunchBarSection, but at the 8-point size of the dialog fonts.
					mTreeNode = new Font("Verdana", 8.0f);
				}
				return mTreeNode;
			}
		}
	}
}
