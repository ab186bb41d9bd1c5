using calmeLia.Common.Constants;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace calmeLia.ViewModels
{
    /// <summary>
    /// Holds the BA settings groups read from the settings file.
    /// </summary>
    public class AppSettingsVM
    {
        public static AppSettingsVM Instance { get; } = new AppSettingsVM();

        public List<BAAppSetting> BaAppSettings { get; private set; } = new List<BAAppSetting>();

        /// <summary>
        /// An empty path reads BASettings.xml beside the plug-in (CodeBase, where a host shadow-copies
        /// it); a missing file gives no groups.
        /// </summary>
        public void LoadAppSettings(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                path = Path.Combine(Path.GetDirectoryName(new Uri(typeof(AppSettingsVM).Assembly.CodeBase).LocalPath), "BASettings.xml");
            }
            BaAppSettings = new List<BAAppSetting>();
            if (File.Exists(path))
            {
                using (FileStream stream = File.OpenRead(path))
                {
                    BaAppSettings = (List<BAAppSetting>)new XmlSerializer(typeof(List<BAAppSetting>)).Deserialize(stream);
                }
            }
        }
    }
}
