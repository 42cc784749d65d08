// Stand-in for Tizen.NUI.BaseComponents: views that hold their values and print themselves on
// the text screen. No drawing and no layout arithmetic.
using System.Collections.Generic;
using Tizen.NUI.Binding;
using Tizen.NUI.Text;

namespace Tizen.NUI.BaseComponents
{
    public class View
    {
        internal Dictionary<BindableProperty, string> Bindings { get; } = new Dictionary<BindableProperty, string>();

        internal List<View> Children { get; } = new List<View>();
        internal View Parent { get; set; }
        public LayoutItem Layout { get; set; }
        public int WidthSpecification { get; set; }
        public int HeightSpecification { get; set; }
        public Color BackgroundColor { get; set; }
        public Size Size { get; set; }
        public object BindingContext { get; set; }

        public void Add(View child)
        {
            // The child is not taken out of an earlier parent's Children here. NUI's View.Add
            // first removes a child that has another parent from that parent.
            child.Parent = this;
            Children.Add(child);
        }

        /// <summary>
        /// The value of the named property of the nearest binding context up the parents.
        /// </summary>
        internal object GetBoundValue(string path)
        {
            View view = this;
            while (view != null && view.BindingContext == null)
            {
                view = view.Parent;
            }
            return view?.BindingContext.GetType().GetProperty(path)?.GetValue(view.BindingContext);
        }

        internal virtual void Tap()
        {
        }

        internal virtual void Print(Screen screen)
        {
            foreach (View child in Children)
            {
                child.Print(screen);
            }
        }
    }

    public class TextLabel : View
    {
        public static readonly BindableProperty TextProperty = new BindableProperty();
        private string mText;

        public TextLabel()
        {
        }

        public TextLabel(string text)
        {
            mText = text;
        }

        public string Text
        {
            get => Bindings.TryGetValue(TextProperty, out string path) ? GetBoundValue(path)?.ToString() : mText;
            set => mText = value;
        }

        public HorizontalAlignment HorizontalAlignment { get; set; }

        internal override void Print(Screen screen)
        {
            screen.Line(Text);
        }
    }

    public class TextField : View
    {
        private HiddenInput? mHiddenInput;

        public string Text { get; set; } = "";
        public string PlaceholderText { get; set; }

        public void SetHiddenInput(HiddenInput hiddenInput)
        {
            mHiddenInput = hiddenInput;
        }

        internal override void Print(Screen screen)
        {
            if (Text.Length == 0)
            {
                screen.Element(this, string.IsNullOrEmpty(PlaceholderText) ? "input" : "input, hint: " + PlaceholderText);
            }
            else
            {
                screen.Element(this, "input: " + (mHiddenInput == null ? Text : new string(mHiddenInput.Value.SubstituteCharacter, Text.Length)));
            }
        }
    }

    public class ImageView : View
    {
    }

    public class Selector<T>
    {
        public T Normal { get; set; }
        public T Selected { get; set; }
        public T Disabled { get; set; }
        public T DisabledSelected { get; set; }
    }

    public class ViewStyle
    {
        public Selector<float?> Opacity { get; set; }
        public string BackgroundImage { get; set; }
    }

    public class ImageViewStyle : ViewStyle
    {
        public Selector<string> ResourceUrl { get; set; }
    }
}
