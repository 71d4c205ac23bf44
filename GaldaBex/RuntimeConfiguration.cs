/*
 * Carries a Windows Forms Form reference as a plain get/set property on a serializable
 * configuration object.
 */
using System;
using System.Windows.Forms;

namespace GaldaBex
{
    [Serializable]
    public class RuntimeConfiguration : BaseConfiguration
    {
        private Form mApplicationForm = null;

        public Form ApplicationForm
        {
            get { return mApplicationForm; }
            set { mApplicationForm = value; }
        }
    }
}
