using System;
using System.Windows.Forms;

using MinoNor;


namespace VeldeTra
{
  /// <summary>
  /// The web browser view of the main window.
  /// </summary>
  public partial class WebBrowserTabs : UserControl
  {
    #region Members

    public enum Tools
    {
      WebBrowser,
    }

    private WorkingContext mWorkingContext = null;

    /// <summary>
    /// Null is allowed; the browser then keeps no record of where it went.
    /// </summary>
    public WorkingContext WorkingContext
    {
      set
      {
        mWorkingContext = value;
      }
    }

    public Tools ActiveTool
    {
      set
      {
        switch (value)
        {
          case Tools.WebBrowser:
            webBrowser1.Focus();
            break;
        }
      }
    }

    /// <summary>
    /// Navigates the browser to the address. The address is kept in the context as the last one
    /// browsed.
    /// </summary>
    public Uri URI
    {
      set
      {
        webBrowser1.Url = value;

        if (mWorkingContext != null)
        {
          mWorkingContext.LastBrowsedUri = value;
        }
      }
    }

    #endregion

    #region Constructor, and other public methods

    public WebBrowserTabs()
    {
      InitializeComponent();
    }

    /// <summary>
    /// The browser alone fills this view, so there is no layout to restore.
    /// </summary>
    public void LoadWindowSettings()
    {
    }

    #endregion
  }
}
