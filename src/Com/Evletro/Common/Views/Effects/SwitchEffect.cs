/*
 * Declares a switch effect that the platform resolves by name. Its attached IsEnabled property
 * adds or removes the effect. Four color properties carry track and thumb colors for the active
 * and inactive states, each defaulting to Color.Default.
 */
using Xamarin.Forms;

namespace Com.Evletro.Common.Views.Effects
{
    public class SwitchEffect : RoutingEffect
    {
        public static readonly BindableProperty IsEnabledProperty = BindableProperty.CreateAttached("IsEnabled", typeof(bool), typeof(SwitchEffect), false, propertyChanged: RoutingEffects.Toggle<SwitchEffect>);

        public static readonly BindableProperty TrackColorInactiveProperty = BindableProperty.CreateAttached("TrackColorInactive", typeof(Color), typeof(SwitchEffect), Color.Default);

        public static readonly BindableProperty TrackColorActiveProperty = BindableProperty.CreateAttached("TrackColorActive", typeof(Color), typeof(SwitchEffect), Color.Default);

        public static readonly BindableProperty ThumbColorActiveProperty = BindableProperty.CreateAttached("ThumbColorActive", typeof(Color), typeof(SwitchEffect), Color.Default);

        public static readonly BindableProperty ThumbColorInactiveProperty = BindableProperty.CreateAttached("ThumbColorInactive", typeof(Color), typeof(SwitchEffect), Color.Default);

        public SwitchEffect() : base("Com.Evletro.SwitchEffect")
        {
        }
    }
}
