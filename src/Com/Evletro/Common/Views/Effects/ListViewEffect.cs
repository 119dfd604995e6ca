/*
 * Declares a list view effect that the platform resolves by name; setting its attached IsEnabled
 * property adds the effect or removes it.
 */
using Xamarin.Forms;

namespace Com.Evletro.Common.Views.Effects
{
    public class ListViewEffect : RoutingEffect
    {
        public static readonly BindableProperty IsEnabledProperty = BindableProperty.CreateAttached("IsEnabled", typeof(bool), typeof(ListViewEffect), false, propertyChanged: RoutingEffects.Toggle<ListViewEffect>);

        public ListViewEffect() : base("Com.Evletro.ListViewEffect")
        {
        }
    }
}
