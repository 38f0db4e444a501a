using System.Collections;
using Boo.Lang;
using UnityEngine;

// The Boo callable types of the scripts. hy and hz are yielded as ICallable, which a C# delegate
// cannot implement, so they hold the method instead of being delegates.
namespace CompilerGenerated
{
	public delegate IEnumerator hu(GameObject wall, float r, Vector2 delta_move, CombeData myCombeData, Vector2[] polyCords_zone, float w_zone, float h_zone, int base_point, int s_u, Vector2 center);
	public delegate void hv(GameObject _Tile, Vector2[] v1, bool flag);
	public delegate void ig(float shov);
	public delegate IEnumerator ii(string login, string project, string reportLink, string fileName, bool flag);

	public sealed class hy : ICallable
	{
		private readonly System.Func<GameObject, int, float, Vector2[], IEnumerator> method;
		public hy(System.Func<GameObject, int, float, Vector2[], IEnumerator> method) { this.method = method; }
		public object Call(object[] args) { return method((GameObject)args[0], (int)args[1], (float)args[2], (Vector2[])args[3]); }
	}

	public sealed class hz : ICallable
	{
		private readonly System.Action<GameObject, GameObject, Vector2, float> method;
		public hz(System.Action<GameObject, GameObject, Vector2, float> method) { this.method = method; }
		public object Call(object[] args) { method((GameObject)args[0], (GameObject)args[1], (Vector2)args[2], (float)args[3]); return null; }
	}
}
