namespace calmeLia.ViewModels
{
    /// <summary>
    /// The browser view's view model; the view binds nothing of it, as it shows the page it was made with.
    /// </summary>
    public class BaBrowserVM
    {
    }
}
