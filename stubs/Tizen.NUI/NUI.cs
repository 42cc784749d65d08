// Stand-in for Tizen.NUI: the members that SettingWiFi calls, holding values, and the host's
// part (the window, the application's main loop as a text screen, timers on the loop's clock).
// No drawing and no layout arithmetic.
using System;
using System.Collections.Generic;
using System.Linq;
using Tizen.Applications;
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Components;

namespace Tizen.NUI
{
    public class NUIApplication
    {
        private static readonly Window sDefaultWindow = new Window();

        public DirectoryInfo DirectoryInfo { get; } = new DirectoryInfo();

        public static Window GetDefaultWindow()
        {
            return sDefaultWindow;
        }

        protected virtual void OnCreate()
        {
        }

        /// <summary>
        /// The main loop: prints the top page of the default navigator, reads one input line,
        /// acts on it, and so on until the input ends.
        /// </summary>
        public void Run(string[] args)
        {
            OnCreate();
            var screen = new Screen();
            var navigator = NUIWindowExtentions.GetDefaultNavigator(sDefaultWindow);
            string line;
            do
            {
                screen.Show(navigator);
                line = Console.ReadLine();
                if (line != null)
                {
                    screen.Act(line);
                }
            }
            while (line != null);
        }
    }

    public class Window
    {
        internal Navigator DefaultNavigator { get; } = new Navigator();
    }

    public class Color
    {
        /// <summary>
        /// These colours are empty objects here and cannot be told apart. In NUI, Silver, White and
        /// Navy each carry their own RGBA values.
        /// </summary>
        public static readonly Color Silver = new Color();
        public static readonly Color White = new Color();
        public static readonly Color Navy = new Color();
    }

    public class Size
    {
        public Size(float width, float height)
        {
            Width = width;
            Height = height;
        }

        public float Width { get; }
        public float Height { get; }
    }

    public enum HorizontalAlignment
    {
        Begin,
        Center,
        End,
    }

    public enum HiddenInputModeType
    {
        HideNone,
        HideAll,
        HideCount,
        ShowLastCharacter,
    }

    public static class LayoutParamPolicies
    {
        public const int MatchParent = -1;
        public const int WrapContent = -2;
    }

    public class LayoutItem
    {
    }

    public class LinearLayout : LayoutItem
    {
        public enum Orientation
        {
            Horizontal,
            Vertical,
        }

        public Orientation LinearOrientation { get; set; }
        public HorizontalAlignment HorizontalAlignment { get; set; }
    }

    public class GridLayout : LayoutItem
    {
        public enum Orientation
        {
            Horizontal,
            Vertical,
        }

        public Orientation GridOrientation { get; set; }
        public int Columns { get; set; }
        public int Rows { get; set; }
        public float ColumnSpacing { get; set; }
    }

    /// <summary>
    /// The theme: one style, the app bar's, whose back button has no text of its own.
    /// </summary>
    public static class ThemeManager
    {
        public static ViewStyle GetStyle(string name)
        {
            // Any other name gives null here. NUI's theme manager looks the name up in the current
            // theme.
            if (name == "Tizen.NUI.Components.AppBar")
            {
                return new AppBarStyle() { BackButton = new ButtonStyle() };
            }
            return null;
        }
    }

    /// <summary>
    /// Ticks on the main loop's clock, which moves only when the screen reads `wait S`.
    /// </summary>
    public class Timer
    {
        private static readonly List<Timer> sRunning = new List<Timer>();
        private static long sNow;
        private readonly uint mInterval;
        private long mDue;

        public delegate bool TickEventHandlerType(object source, TickEventArgs e);

        public class TickEventArgs : EventArgs
        {
        }

        public Timer(uint milliSecond)
        {
            mInterval = milliSecond;
        }

        public event TickEventHandlerType Tick;

        public void Start()
        {
            mDue = sNow + mInterval;
            if (!sRunning.Contains(this))
            {
                sRunning.Add(this);
            }
        }

        public void Stop()
        {
            sRunning.Remove(this);
        }

        internal static void Pass(long milliSeconds)
        {
            long end = sNow + milliSeconds;
            Timer next;
            while ((next = sRunning.OrderBy(timer => timer.mDue).FirstOrDefault()) != null && next.mDue <= end)
            {
                sNow = next.mDue;
                next.mDue += next.mInterval;
                if (next.Tick?.Invoke(next, new TickEventArgs()) != true)
                {
                    next.Stop();
                }
            }
            sNow = end;
        }
    }

    /// <summary>
    /// The text screen: numbers each element a person can act on, and acts on an input line.
    /// </summary>
    internal class Screen
    {
        private readonly List<View> mElements = new List<View>();

        internal bool IsFirstPage { get; private set; }

        internal void Show(Navigator navigator)
        {
            mElements.Clear();
            IsFirstPage = navigator.Pages.Count == 1;
            Console.WriteLine("----");
            if (navigator.Pages.Count > 0)
            {
                navigator.Pages[navigator.Pages.Count - 1].Print(this);
            }
        }

        internal void Line(string text)
        {
            if (!string.IsNullOrEmpty(text))
            {
                Console.WriteLine(text);
            }
        }

        internal void Element(View view, string text)
        {
            mElements.Add(view);
            Console.WriteLine($"[{mElements.Count}] {text}");
        }

        internal void Act(string line)
        {
            string[] words = line.Trim().Split(' ', 2);
            if (words[0] == "wait" && words.Length == 2 && uint.TryParse(words[1], out uint seconds))
            {
                Timer.Pass(seconds * 1000L);
            }
            else if (int.TryParse(words[0], out int number) && number >= 1 && number <= mElements.Count)
            {
                View element = mElements[number - 1];
                if (element is TextField field && words.Length == 2)
                {
                    field.Text = words[1];
                }
                else
                {
                    element.Tap();
                }
            }
            else
            {
                Console.WriteLine("? " + line);
            }
        }
    }
}
