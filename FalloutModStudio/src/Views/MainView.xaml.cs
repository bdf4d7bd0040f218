/*
 * Main window built on a Syncfusion ribbon window; its constructor only loads the layout declared
 * in XAML.
 */
using Syncfusion.Windows.Tools.Controls;

namespace FalloutModStudio.Views
{
	/// <summary>
	///     Interaction logic for MainView.xaml
	/// </summary>
	[global::Gurock.SmartInspect.PostSharp.SiClass, global::Gurock.SmartInspect.PostSharp.SiField, global::Gurock.SmartInspect.PostSharp.SiTrace, global::Gurock.SmartInspect.PostSharp.SiException]
	public partial class MainView : RibbonWindow
	{
		public MainView()
		{
			// Builds the XAML-declared controls, so named elements stay null until this call runs.
			this.InitializeComponent();
		}
	}
}
