using System;
using System.Windows.Forms;

namespace facetPlus
{
    public partial class UserCtrl_Settings : UserControl
    {
        /// <summary>
        /// One voice prompt entry held by the settings panel.
        /// </summary>
        private struct Speaking
        {
            public string name;
            public string guide;
            public string value;
            public string def;
            public Boolean act;
        }
    }
}
