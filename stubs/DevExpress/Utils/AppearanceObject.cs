// Stand-in for DevExpress: the look of a control; its Font counts when Options.UseFont is set.
using System.Drawing;

namespace DevExpress.Utils
{
	public class AppearanceObject
	{
		public Font Font { get; set; }
		public AppearanceOptions Options { get; } = new AppearanceOptions();
	}
}
