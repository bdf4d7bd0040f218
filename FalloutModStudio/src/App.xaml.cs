using System.Windows;

namespace FalloutModStudio
{
	/// <summary>
	/// Interaction logic for App.xaml
	/// </summary>
	[global::Gurock.SmartInspect.PostSharp.SiClass, global::Gurock.SmartInspect.PostSharp.SiField, global::Gurock.SmartInspect.PostSharp.SiTrace, global::Gurock.SmartInspect.PostSharp.SiException]
	public partial class App : Application
	{
	}
}
