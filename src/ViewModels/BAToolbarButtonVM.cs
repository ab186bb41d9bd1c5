namespace calmeLia.ViewModels
{
    /// <summary>
    /// The BA toolbar button's view model: the command shortcuts of every settings group.
    /// </summary>
    public class BAToolbarButtonVM : PnrSectionButtonVM
    {
        public BAToolbarButtonVM() : base(setting => true)
        {
        }
    }
}
