// Stand-in for Tizen.NUI.Binding: a property bound to a path of the view's binding context.
using Tizen.NUI.BaseComponents;

namespace Tizen.NUI.Binding
{
    public class BindableProperty
    {
    }

    public static class BindableObjectExtensions
    {
        public static void SetBinding(this View view, BindableProperty targetProperty, string path)
        {
            view.Bindings[targetProperty] = path;
        }
    }
}
