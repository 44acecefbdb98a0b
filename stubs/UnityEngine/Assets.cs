// Stand-in for Unity's asset types: blank placeholders that hold what is set.
namespace UnityEngine
{
	public partial class Texture : Object { }
	public partial class Texture2D : Texture { }
}
