/*
 * Converts a time of day into drawing units for a given scale in minutes per unit, giving the
 * negative offset of a view's start and the width of one day.
 */
using System.Windows.Forms;

using MelmeVex;
using Infragistics.Win;

using Constants = WelsaVio.Common.Constants;

namespace WelsaVio.Common.Algorithms
{
    public sealed class Painting
    {
        #region Constructors
        public Painting()
        {

        }
        #endregion

        public static int computeOffset(int scale, ISODateTime startView)
        {
            int timeInMinutes = startView.Hour * 60 + startView.Minute;

            // For example, 8:30 is 510 minutes, and at scale 5 that gives -102; integer division
            // truncates the result.
            return (-timeInMinutes / scale);
        }

        public static int computeUnitWidth(int scale)
        {
            return (1440 / scale);
        }
        
    }
}
