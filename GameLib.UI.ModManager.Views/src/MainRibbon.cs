/*
 * Declares a WPF user control whose only logic is building its declared content in the
 * constructor.
 */
namespace GameLib.UI.ModManager.Views
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Markup;
    
    
    /// <summary>
    /// MainRibbon
    /// </summary>
    public partial class MainRibbon : System.Windows.Controls.UserControl {

        public MainRibbon() {
            // Builds the control's declared visual tree, so child elements are unavailable before
            // this call.
            this.InitializeComponent();
        }
    }
}
