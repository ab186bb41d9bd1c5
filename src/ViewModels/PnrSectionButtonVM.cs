using calmeLia.Common.Constants;
using System;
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

        public PnrSectionButtonVM(string agencyPCC) : this(setting => setting.AgencyPCC == agencyPCC)
        {
        }

        /// <summary>
        /// Takes the command shortcuts of the projects of the settings groups that belong.
        /// </summary>
        protected PnrSectionButtonVM(Func<BAAppSetting, bool> belongs)
        {
            BAToolbarCommands = AppSettingsVM.Instance.BaAppSettings
                .Where(belongs)
                .SelectMany(setting => setting.BAProjects.Select(project => project.CommandShortcut)).ToList();
        }
    }
}
