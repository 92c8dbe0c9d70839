// Stand-in for DevExpress: which settings of an AppearanceObject are used.
namespace DevExpress.Utils
{
	public class AppearanceOptions
	{
		public bool UseFont { get; set; }
	}
}
