/*
 * Clears the busy indicator on the running application's main page.
 */
using Xamarin.Forms;

namespace Com.Evletro.Common.Page
{
    public class DefaultPageController
    {
        public void HidePleaseWait()
        {
            Application.Current.MainPage.IsBusy = false;
        }
    }
}
