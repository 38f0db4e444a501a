// Stand-in for the UnityScript runtime: UnityRuntimeServices, UnityBuiltins and Extensions.
using System;
using System.Collections;

namespace UnityScript.Lang
{
	public static class UnityRuntimeServices
	{
		// Lists are walked by index so that Update can write a changed value-type item back.
		public static IEnumerator GetEnumerator(object obj)
		{
			if (obj == null) return new object[0].GetEnumerator();
			if (obj is IList list && !list.IsReadOnly) return new ListUpdateableEnumerator(list);
			if (obj is IEnumerable enumerable) return enumerable.GetEnumerator();
			if (obj is IEnumerator enumerator) return enumerator;
			throw new ArgumentException("Cannot enumerate " + obj.GetType());
		}

		public static void Update(IEnumerator e, object newValue)
		{
			(e as ListUpdateableEnumerator)?.Update(newValue);
		}

		sealed class ListUpdateableEnumerator : IEnumerator
		{
			readonly IList list;
			int index = -1;

			public ListUpdateableEnumerator(IList list) { this.list = list; }

			public object Current { get { return list[index]; } }

			public bool MoveNext() { return ++index < list.Count; }

			public void Reset() { index = -1; }

			public void Update(object value)
			{
				Type element = list is System.Array a ? a.GetType().GetElementType() : typeof(object);
				if (value == null ? !element.IsValueType : element.IsInstanceOfType(value)) list[index] = value;
			}
		}
	}

	public static class UnityBuiltins
	{
		public static int parseInt(float value) { return (int)value; }

		public static int parseInt(int value) { return value; }

		public static int parseInt(string value) { return int.Parse(value); }
	}

	public static class Extensions
	{
		public static int get_length(System.Array a) { return a.Length; }
	}
}
