namespace calmeLia.Views
{
    /// <summary>
    /// The toolbar button of the agency's BA shortcuts: the BA toolbar button's menu on its own view model.
    /// </summary>
    public class BAShortcutsButton : BAToolBarButton
    {
    }
}
