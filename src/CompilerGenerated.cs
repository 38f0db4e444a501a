using System.Collections;
using Boo.Lang;
using UnityEngine;

// The Boo callable types of the scripts, each named after the method it stands for. show_tiles_callable and
// move_childs_callable are yielded as ICallable, which a C# delegate cannot implement, so they hold the method
// instead of being delegates.
namespace CompilerGenerated
{
	public delegate IEnumerator create_list_centers_callable(GameObject wall, float r, Vector2 delta_move, CombeData myCombeData, Vector2[] polyCords_zone, float w_zone, float h_zone, int base_point, int s_u, Vector2 center);
	public delegate void change_mesh_tile_callable(GameObject _Tile, Vector2[] v1, bool flag);
	public delegate void change_shov_callable(float shov);
	public delegate IEnumerator Save_report_MySQL_callable(string login, string project, string reportLink, string fileName, bool flag);

	public sealed class show_tiles_callable : ICallable
	{
		private readonly System.Func<GameObject, int, float, Vector2[], IEnumerator> method;
		public show_tiles_callable(System.Func<GameObject, int, float, Vector2[], IEnumerator> method) { this.method = method; }
		public object Call(object[] args) { return method((GameObject)args[0], (int)args[1], (float)args[2], (Vector2[])args[3]); }
	}

	public sealed class move_childs_callable : ICallable
	{
		private readonly System.Action<GameObject, GameObject, Vector2, float> method;
		public move_childs_callable(System.Action<GameObject, GameObject, Vector2, float> method) { this.method = method; }
		public object Call(object[] args) { method((GameObject)args[0], (GameObject)args[1], (Vector2)args[2], (float)args[3]); return null; }
	}
}
