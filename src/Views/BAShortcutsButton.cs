using Travelport.Smartpoint.Controls;

namespace calmeLia.Views
{
    /// <summary>
    /// The toolbar button of the agency's BA shortcuts.
    /// </summary>
    public class BAShortcutsButton : SmartCommandToolbarButton
    {
    }
}
