/*
 * Declares attached properties for an entry effect that the platform resolves by its routing name:
 * IsEnabled adds or removes the effect, and the other two carry settings that default to true and
 * false.
 */
using Xamarin.Forms;

namespace Com.Evletro.Common.Views.Effects
{
    public class EntryEffect : RoutingEffect
    {
        public static readonly BindableProperty IsEnabledProperty = BindableProperty.CreateAttached("IsEnabled", typeof(bool), typeof(EntryEffect), false, propertyChanged: RoutingEffects.Toggle<EntryEffect>);

        public static readonly BindableProperty IsAutoCompleteProperty = BindableProperty.CreateAttached("IsAutoComplete", typeof(bool), typeof(EntryEffect), true);

        public static readonly BindableProperty HasClearTextIconProperty = BindableProperty.CreateAttached("HasClearTextIcon", typeof(bool), typeof(EntryEffect), false);

        public EntryEffect() : base("Com.Evletro.EntryEffect")
        {
        }
    }
}
