using System.Collections.Generic;

namespace calmeLia.Common.Constants
{
    /// <summary>
    /// A settings group: the BA projects of one agency and the URLs they are opened on.
    /// </summary>
    public class BAAppSetting
    {
        public string AgencyPCC { get; set; }
        public string BaseUrl { get; set; }
        public string DemoUrl { get; set; }
        public List<BAProject> BAProjects { get; set; }
    }

    /// <summary>
    /// A BA web project; its CommandShortcut is stored in upper case.
    /// </summary>
    public class BAProject
    {
        public string CommandShortcut { get; set; }
        public string ProjectFolder { get; set; }
        public string ProjectName { get; set; }
        public string ProjectUrl { get; set; }
        public string Description { get; set; }
    }
}
