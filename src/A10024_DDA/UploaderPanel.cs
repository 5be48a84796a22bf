using System.Windows.Forms;

namespace A10024_DDA
{
	/// <summary>
	/// The panel that a view puts a message and its icon on.
	/// </summary>
	public class UploaderPanel : Panel
	{
	}
}
