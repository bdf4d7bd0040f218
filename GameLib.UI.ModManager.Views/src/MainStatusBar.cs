/*
 * Declares a WPF user control built the same way, with no behaviour beyond construction.
 */
namespace GameLib.UI.ModManager.Views
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Markup;
    
    
    /// <summary>
    /// MainStatusBar
    /// </summary>
    public partial class MainStatusBar : System.Windows.Controls.UserControl {
        
        public MainStatusBar() {
            // Creates the declared child content, so any added constructor code that touches child
            // elements belongs after this line.
            this.InitializeComponent();
        }
    }
}
