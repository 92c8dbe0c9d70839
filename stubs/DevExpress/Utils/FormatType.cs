// Stand-in for DevExpress: how a value is formatted for display.
namespace DevExpress.Utils
{
	public enum FormatType { None, Numeric, Custom }
}
