/*
 * Pops the top page off the main page's navigation stack through one shared instance.
 */
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Com.Evletro.Common.Page
{
    public class NavigationManager
    {
        public static NavigationManager Instance { get; } = new NavigationManager();

        public Task PopAsync()
        {
            return Application.Current.MainPage.Navigation.PopAsync();
        }
    }
}
