// Stand-in for Tizen.NUI.Text: the hidden-input settings of a text field.
namespace Tizen.NUI.Text
{
    public struct HiddenInput
    {
        public HiddenInputModeType Mode { get; set; }
        public char SubstituteCharacter { get; set; }
        public int SubstituteCount { get; set; }
        public int ShowLastCharacterDuration { get; set; }
    }
}
