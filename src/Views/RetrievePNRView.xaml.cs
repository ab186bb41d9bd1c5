/*
 * Code-behind for a WPF user control defined by its XAML.
 */
using System.Windows.Controls;

namespace calmeLia.Views
{
    public partial class RetrievePNRView : UserControl
    {
        public RetrievePNRView()
        {
            // Builds the controls declared in the paired XAML markup.
            InitializeComponent();
        }
    }
}
