/*
 * Keeps at most one effect of type T on an element in step with the new value of an IsEnabled
 * attached property.
 */
using System.Linq;
using Xamarin.Forms;

namespace Com.Evletro.Common.Views.Effects
{
    internal static class RoutingEffects
    {
        internal static void Toggle<T>(BindableObject bindable, object oldValue, object isEnabled) where T : RoutingEffect, new()
        {
            var effects = ((Element)bindable).Effects;
            var effect = effects.OfType<T>().FirstOrDefault();

            // Acts only when the value and the effect's presence disagree, so setting true twice
            // adds no second copy.
            if ((bool)isEnabled && effect == null)
            {
                effects.Add(new T());
            }
            else if (!(bool)isEnabled && effect != null)
            {
                effects.Remove(effect);
            }
        }
    }
}
