 using PluginInterface.Core;
using calmeLia.Common;
using calmeLia.ViewModels;
using System.Windows;
using System.Windows.Controls;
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
            // The menu lists the view model's BAToolbarCommands; choosing one enters "#BA <SHORTCUT>"
            // in the terminal, so that Handler takes it as a typed entry.
            MenuItem commands = new MenuItem { Header = "BA", Padding = new Thickness(0) };
            commands.SetBinding(ItemsControl.ItemsSourceProperty, nameof(PnrSectionButtonVM.BAToolbarCommands));
            commands.Click += (sender, e) =>
            {
                // With no commands the header itself is clickable; it stands for none.
                if (e.OriginalSource != commands)
                {
                    Helper.SendTerminalCommand("#BA " + ((MenuItem)e.OriginalSource).Header);
                }
            };
            MenuContent.Children.Add(new Menu { Items = { commands } });
        }
    }
}
