/*
 * Subclasses ListView with no members of its own.
 */
using Xamarin.Forms;

namespace Com.Evletro.Common.Views
{
    public class EvletroListView : ListView
    {
    }
}
