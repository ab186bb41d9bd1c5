 using PluginInterface.Core;
using Travelport.Smartpoint.Common;
using Travelport.Smartpoint.Controls;

namespace calmeLia.Views
{
    /// <summary>
    /// Interaction logic for BAToolBarButton.xaml
    /// </summary>
    public partial class BAToolBarButton : SmartCommandToolbarButton
    {
        public BAToolBarButton()
        {
            // Builds the XAML tree, creating the empty MenuContent panel; touching MenuContent
            // before this call finds it null.
            InitializeComponent();
        }
    }
}
