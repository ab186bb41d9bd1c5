using System.Collections.Generic;
using System.Linq;

namespace calmeLia.ViewModels
{
    /// <summary>
    /// The shortcuts button's view model: the command shortcuts of the agency's settings groups.
    /// </summary>
    public class PnrSectionButtonVM
    {
        public List<string> BAToolbarCommands { get; }

        public PnrSectionButtonVM(string agencyPCC)
        {
            BAToolbarCommands = AppSettingsVM.Instance.BaAppSettings
                .Where(setting => setting.AgencyPCC == agencyPCC)
                .SelectMany(setting => setting.BAProjects.Select(project => project.CommandShortcut)).ToList();
        }
    }
}
