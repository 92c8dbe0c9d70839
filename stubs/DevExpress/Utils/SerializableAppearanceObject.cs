// Stand-in for DevExpress: the appearance handed to an EditorButton.
namespace DevExpress.Utils
{
	public class SerializableAppearanceObject : AppearanceObject
	{
	}
}
