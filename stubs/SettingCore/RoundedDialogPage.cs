// Stand-in for SettingCore's RoundedDialogPage: shows a view as a dialog on the default navigator.
using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Components;

namespace SettingCore
{
    public class RoundedDialogPage : DialogPage
    {
        public static new void ShowDialog(View content)
        {
            NUIWindowExtentions.GetDefaultNavigator(NUIApplication.GetDefaultWindow()).Push(new RoundedDialogPage() { Content = content });
        }
    }
}
