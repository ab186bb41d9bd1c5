/*
 * Shows a BA project's web page in a WPF user control, its address built from four parts.
 */
using System;
using System.Windows.Controls;

namespace calmeLia.Views
{
    public partial class BaBrowserView : UserControl
    {
        /// <summary>
        /// Shows the project's page at baseUrl/projectFolder/projectName/projectUrl.
        /// </summary>
        public BaBrowserView(string baseUrl, string projectFolder, string projectName, string projectUrl)
        {
            // Must run first, because it creates the Browser element that the next line sets.
            InitializeComponent();
            Browser.Source = new Uri(baseUrl + "/" + projectFolder + "/" + projectName + "/" + projectUrl);
        }
    }
}
