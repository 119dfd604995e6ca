/*
 * Wraps a text entry in a frame and exposes three bindable colors that flow into them: the entry's
 * text color and the frame's background and border colors. Each inner property is bound with this
 * view as the source, so a style or caller that sets these properties recolors the inner controls.
 */
using Xamarin.Forms;

namespace Com.Evletro.Companion.Views
{
    public class OdvInputView : ContentView
    {
        /// <summary>
        /// Stays Color.Default until a style or caller sets it, and the frame shows that value.
        /// </summary>
        public static readonly BindableProperty InputBackgroundColorProperty = BindableProperty.Create(nameof(InputBackgroundColor), typeof(Color), typeof(OdvInputView), Color.Default);

        public static readonly BindableProperty BorderColorProperty = BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(OdvInputView), Color.Default);

        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(OdvInputView), Color.Default);

        public OdvInputView()
        {
            var input = new Entry();
            // Using this view as the explicit source keeps the binding independent of whatever
            // BindingContext the page supplies.
            input.SetBinding(Entry.TextColorProperty, new Binding(nameof(TextColor), source: this));

            var frame = new Frame { Content = input };
            // This is VisualElement's BackgroundColorProperty, set on the frame, so the outer
            // view's own background stays separate from InputBackgroundColor.
            frame.SetBinding(BackgroundColorProperty, new Binding(nameof(InputBackgroundColor), source: this));
            frame.SetBinding(Frame.BorderColorProperty, new Binding(nameof(BorderColor), source: this));

            Content = frame;
        }

        public Color InputBackgroundColor
        {
            get => (Color)GetValue(InputBackgroundColorProperty);
            set => SetValue(InputBackgroundColorProperty, value);
        }

        public Color BorderColor
        {
            get => (Color)GetValue(BorderColorProperty);
            set => SetValue(BorderColorProperty, value);
        }

        public Color TextColor
        {
            get => (Color)GetValue(TextColorProperty);
            set => SetValue(TextColorProperty, value);
        }
    }
}
