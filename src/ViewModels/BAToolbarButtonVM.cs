namespace calmeLia.ViewModels
{
    /// <summary>
    /// The BA toolbar button's view model.
    /// </summary>
    public class BAToolbarButtonVM
    {
    }
}
