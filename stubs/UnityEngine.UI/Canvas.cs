// Stand-in for Unity's UnityEngine.Canvas: holds the sorting order the code sets.
namespace UnityEngine
{
	public sealed class Canvas : Behaviour
	{
		public int sortingOrder { get; set; }
	}
}
