/*
 * Resource dictionary whose entries are defined in its paired XAML markup and loaded on
 * construction.
 */
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Com.Evletro.Common.Views;
using Com.Evletro.Companion.Views;

#pragma warning disable 1591

namespace Com.Evletro.EvraRo.Resources
{
    public partial class Styles_XF : ResourceDictionary
    {
        public Styles_XF()
        {
            // Fills this dictionary from the XAML; without this call it stays empty.
            InitializeComponent();
        }
    }
}
