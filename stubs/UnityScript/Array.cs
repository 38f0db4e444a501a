// Stand-in for the UnityScript runtime: UnityScript.Lang.Array, the dynamic list of UnityScript.
using System;
using System.Collections;

namespace UnityScript.Lang
{
	[Serializable]
	public class Array : CollectionBase
	{
		public Array() { }

		public Array(IEnumerable items)
		{
			foreach (object item in items) InnerList.Add(item);
		}

		public static implicit operator Array(System.Array items)
		{
			return items == null ? null : new Array(items);
		}

		/// <summary>
		/// The length property here can only be read, unlike UnityScript's Array, whose length can
		/// also be set to resize the array.
		/// </summary>
		public int length { get { return Count; } }

		public object this[int index]
		{
			get { return InnerList[index]; }
			set
			{
				while (InnerList.Count <= index) InnerList.Add(null);
				InnerList[index] = value;
			}
		}

		public void Add(object value) { InnerList.Add(value); }

		public int Push(object value)
		{
			InnerList.Add(value);
			return InnerList.Count;
		}

		public int push(object value) { return Push(value); }

		public object Pop()
		{
			int last = InnerList.Count - 1;
			object value = InnerList[last];
			InnerList.RemoveAt(last);
			return value;
		}

		public int Unshift(params object[] values)
		{
			InnerList.InsertRange(0, values);
			return InnerList.Count;
		}

		public void Reverse() { InnerList.Reverse(); }

		public void Sort() { InnerList.Sort(); }

		public void sort(Comparison<object> comparison)
		{
			InnerList.Sort(System.Collections.Generic.Comparer<object>.Create(comparison));
		}

		public System.Array ToBuiltin(Type type) { return InnerList.ToArray(type); }

		// Items may be null, as in UnityScript (CollectionBase would refuse them).
		protected override void OnValidate(object value) { }

		public override string ToString()
		{
			return string.Join(",", InnerList.ToArray());
		}
	}
}
