// Stand-in for Unity's UI (UnityEngine.UI): a Text that holds what it shows; nothing is drawn.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text { get; set; } = "";
	}
}
