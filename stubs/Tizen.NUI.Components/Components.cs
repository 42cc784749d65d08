// Stand-in for Tizen.NUI.Components: controls and pages that hold their values, print themselves
// on the text screen and raise their events when the screen taps them; the default navigator is
// a page stack. No drawing and no layout arithmetic. RecyclerViewItem here is a plain container.
using System;
using System.Collections.Generic;
using Tizen.NUI.BaseComponents;

namespace Tizen.NUI.Components
{
    public class ClickedEventArgs : EventArgs
    {
    }

    public class SelectedChangedEventArgs : EventArgs
    {
        public bool IsSelected { get; internal set; }
    }

    public class ButtonStyle : ViewStyle
    {
        public ImageViewStyle Icon { get; set; } = new ImageViewStyle();
    }

    public class AppBarStyle : ViewStyle
    {
        public ButtonStyle BackButton { get; set; }
    }

    public class Button : View
    {
        private bool mIsSelected;

        public Button()
        {
        }

        public Button(ButtonStyle buttonStyle)
        {
            Style = buttonStyle;
        }

        public event EventHandler<ClickedEventArgs> Clicked;
        public event EventHandler<SelectedChangedEventArgs> SelectedChanged;

        public virtual string Text { get; set; }
        public ButtonStyle Style { get; private set; } = new ButtonStyle();
        public ImageView Icon { get; } = new ImageView();
        public bool IsSelectable { get; set; }

        public bool IsSelected
        {
            get => mIsSelected;
            set
            {
                if (mIsSelected != value)
                {
                    mIsSelected = value;
                    SelectedChanged?.Invoke(this, new SelectedChangedEventArgs() { IsSelected = value });
                }
            }
        }

        public void ApplyStyle(ButtonStyle buttonStyle)
        {
            Style = buttonStyle;
        }

        internal override void Tap()
        {
            Clicked?.Invoke(this, new ClickedEventArgs());
        }

        internal override void Print(Screen screen)
        {
            screen.Element(this, Text ?? "<");
            base.Print(screen);
        }
    }

    public class Switch : Button
    {
        internal override void Tap()
        {
            IsSelected = !IsSelected;
            base.Tap();
        }

        internal override void Print(Screen screen)
        {
            screen.Element(this, IsSelected ? "on" : "off");
        }
    }

    public class RadioButton : Button
    {
        internal override void Tap()
        {
            IsSelected = true;
            base.Tap();
        }

        internal override void Print(Screen screen)
        {
            screen.Element(this, IsSelected ? "(*)" : "( )");
        }
    }

    /// <summary>
    /// Keeps one of its buttons selected: selecting one drops the others.
    /// </summary>
    public class RadioButtonGroup
    {
        private readonly List<RadioButton> mButtons = new List<RadioButton>();

        public void Add(RadioButton radio)
        {
            mButtons.Add(radio);
            radio.SelectedChanged += (sender, args) =>
            {
                if (args.IsSelected)
                {
                    foreach (RadioButton other in mButtons)
                    {
                        other.IsSelected = other == radio;
                    }
                }
            };
        }
    }

    public class RecyclerViewItem : View
    {
    }

    public class DefaultLinearItem : Button
    {
        public DefaultLinearItem()
        {
            Label.Parent = this;
            SubLabel.Parent = this;
        }

        public TextLabel Label { get; } = new TextLabel();
        public TextLabel SubLabel { get; } = new TextLabel();
        public View Extra { get; set; }

        public override string Text
        {
            get => Label.Text;
            set => Label.Text = value;
        }

        public string SubText
        {
            get => SubLabel.Text;
            set => SubLabel.Text = value;
        }

        internal override void Print(Screen screen)
        {
            // A row without text only holds other views.
            if (!string.IsNullOrEmpty(Text))
            {
                screen.Element(this, string.IsNullOrEmpty(SubText) ? Text : Text + " | " + SubText);
            }
            Extra?.Print(screen);
            foreach (View child in Children)
            {
                child.Print(screen);
            }
        }
    }

    public class Progress : View
    {
        public float MinValue { get; set; }
        public float MaxValue { get; set; }
        public float CurrentValue { get; set; }
        public Color TrackColor { get; set; }
        public Color ProgressColor { get; set; }

        internal override void Print(Screen screen)
        {
            screen.Line($"{CurrentValue}/{MaxValue}");
        }
    }

    public class AlertDialog : View
    {
        public string Title { get; set; }
        public string Message { get; set; }
        public View Content { get; set; }
        public IEnumerable<View> Actions { get; set; }

        internal override void Print(Screen screen)
        {
            screen.Line("== " + Title + " ==");
            screen.Line(Message);
            Content?.Print(screen);
            foreach (View action in Actions ?? new View[0])
            {
                action.Print(screen);
            }
        }
    }

    public class AppBar : View
    {
        public string Title { get; set; }
        public bool AutoNavigationContent { get; set; } = true;
        public View NavigationContent { get; set; }

        internal override void Tap()
        {
            NUIWindowExtentions.GetDefaultNavigator(NUIApplication.GetDefaultWindow()).Pop();
        }

        /// <summary>
        /// The back button: the navigation content, else, while AutoNavigationContent is on, the
        /// app bar itself pops the page, on every page but the first.
        /// </summary>
        internal override void Print(Screen screen)
        {
            screen.Line("== " + Title + " ==");
            if (NavigationContent != null)
            {
                NavigationContent.Print(screen);
            }
            else if (AutoNavigationContent && !screen.IsFirstPage)
            {
                screen.Element(this, "<");
            }
        }
    }

    public class Page : View
    {
    }

    public class ContentPage : Page
    {
        public AppBar AppBar { get; set; }
        public View Content { get; set; }

        internal override void Print(Screen screen)
        {
            AppBar?.Print(screen);
            Content?.Print(screen);
        }
    }

    public class DialogPage : Page
    {
        public View Content { get; set; }

        public static void ShowDialog(View content)
        {
            NUIWindowExtentions.GetDefaultNavigator(NUIApplication.GetDefaultWindow()).Push(new DialogPage() { Content = content });
        }

        public static void ShowAlertDialog(string title, string message, params View[] actions)
        {
            ShowDialog(new AlertDialog() { Title = title, Message = message, Actions = actions });
        }

        internal override void Print(Screen screen)
        {
            Content?.Print(screen);
        }
    }

    public class Navigator : View
    {
        internal List<Page> Pages { get; } = new List<Page>();

        public void Push(Page page)
        {
            Pages.Add(page);
        }

        public Page Pop()
        {
            // An empty stack throws ArgumentOutOfRangeException from the list index here. NUI's
            // Navigator checks for an empty stack itself and throws InvalidOperationException.
            Page top = Pages[Pages.Count - 1];
            Pages.RemoveAt(Pages.Count - 1);
            return top;
        }
    }

    public static class NUIWindowExtentions
    {
        public static Navigator GetDefaultNavigator(this Window window)
        {
            return window.DefaultNavigator;
        }
    }
}
