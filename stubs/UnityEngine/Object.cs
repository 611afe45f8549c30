// Stand-in for the Unity engine (UnityEngine.Object): the engine is not here. Only the members that
// the game's scripts and the start call.
namespace UnityEngine
{
	public class Object
	{
		public string name;

		public override string ToString()
		{
			return this.name;
		}
	}
}
