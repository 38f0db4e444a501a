/*
 * Wraps the report's img_room coroutine in a Boo-style generator so it can be iterated or passed
 * around like any other enumerable. GetEnumerator hands out a fresh ReportEnumerator bound to the
 * same report. That enumerator starts img_room on its first MoveNext and relays each value it
 * yields as Current. When img_room finishes, MoveNext resets Current to the default and returns
 * false. The long list of enumerator fields is not read or written by the shown MoveNext.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using Boo.Lang;

public partial class report : MonoBehaviour
{
	[Serializable]
	internal sealed partial class ReportGenerator : GenericGenerator<System.Object>
	{
		/// <summary>
		/// Only stores the report, so building the generator does no work; img_room is not called
		/// until an enumerator is advanced.
		/// </summary>
		public ReportGenerator(report self_)
		{
			self = self_;
		}

		/// <summary>
		/// Each call builds a new enumerator, and each enumerator starts its own img_room run, so
		/// two foreach loops over one generator do not share progress.
		/// </summary>
		public override IEnumerator<System.Object> GetEnumerator()
		{
			return new ReportEnumerator(self);
		}

		/// <summary>
		/// The report whose img_room is run; copied into every enumerator this generator creates.
		/// </summary>
		internal report self;

		[Serializable]
		internal sealed partial class ReportEnumerator : GenericGeneratorEnumerator<System.Object>, IEnumerator
		{
			/// <summary>
			/// Passing a null report is not rejected here; the first MoveNext would then throw when
			/// it calls img_room.
			/// </summary>
			public ReportEnumerator(report self_)
			{
				self = self_;
			}

			// Runs the report routine, img_room.
			[NonSerialized]
			private System.Collections.IEnumerator routine;

			/// <summary>
			/// Delegates every step to the inner routine, so the length and timing of the iteration
			/// come entirely from img_room.
			/// </summary>
			public override bool MoveNext()
			{
				// The routine is created lazily here rather than in the constructor, which keeps a
				// new enumerator idle until the first MoveNext.
				if (routine == null) routine = self.img_room();
				// Copies the routine's current value out as this enumerator's Current and returns
				// true, with the generator state set to 2.
				if (routine.MoveNext()) return Yield(2, routine.Current);
				// Once the routine is exhausted, Current is set to its default value and the state
				// to 1 before false ends the iteration.
				YieldDefault(1);
				return false;
			}

			internal TileInMenuData tileData;

			internal float counter;

			internal string text;

			internal int count;

			internal float column;

			internal float row;

			internal UnityEngine.GameObject[] objects;

			internal UnityScript.Lang.Array colliderList;

			internal UnityEngine.Vector3 targetPosition;

			internal UnityEngine.Vector3 startPosition;

			internal UnityEngine.Vector3 offset;

			internal UnityEngine.Vector3 scale;

			internal UnityEngine.Vector3 rotation;

			internal UnityEngine.Vector3 direction;

			internal UnityEngine.Transform tableTransform;

			internal UnityEngine.Transform containerTransform;

			internal UnityEngine.GameObject tableInstance;

			internal UnityEngine.GameObject dataObject;

			internal UnityEngine.GameObject childObject;

			internal System.Collections.IEnumerator childEnumerator;

			internal System.Collections.IEnumerator itemEnumerator;

			internal UnityEngine.GameObject table;

			internal UnityEngine.GameObject container;

			internal string label;

			internal UnityEngine.Color color;

			internal UnityEngine.Transform parentTransform;

			internal int selectedIndex;

			internal System.Collections.IEnumerator transformEnumerator;

			internal UnityEngine.GameObject current;

			internal System.Collections.IEnumerator rowEnumerator;

			internal UnityEngine.GameObject rowObject;

			internal int rowIndex;

			internal int columnIndex;

			internal UnityEngine.GameObject cell;

			internal UnityEngine.Vector3 cellScale;

			internal UnityEngine.Vector2[] uvs;

			internal float width;

			internal float height;

			internal int cellCount;

			internal System.Collections.IEnumerator cellEnumerator;

			internal int limit;

			internal UnityEngine.Vector3 cellRotation;

			internal float spacing;

			internal System.Collections.IEnumerator objectEnumerator;

			internal UnityEngine.GameObject currentObject;

			internal System.Collections.IEnumerator sheetEnumerator;

			internal System.Collections.IEnumerator tableRowEnumerator;

			internal string cellText;

			internal UnityEngine.Texture texture;

			internal int columnCount;

			internal string cellName;

			internal string header;

			internal int headerIndex;

			internal UnityScript.Lang.Array names;

			internal string title;

			internal string json;

			internal float depth;

			internal int total;

			internal string prefix;

			internal float offsetX;

			internal UnityEngine.GameObject headerObject;

			internal string headerText;

			internal string footerText;

			internal int loopIndex;

			internal UnityEngine.GameObject[] firstObjects;

			internal int firstIndex;

			internal int firstLength;

			internal UnityEngine.GameObject[] secondObjects;

			internal int secondIndex;

			internal int secondLength;

			internal UnityEngine.GameObject[] thirdObjects;

			internal int thirdIndex;

			internal float time;

			internal UnityEngine.Vector3 fromPosition;

			internal int step;

			internal UnityEngine.Vector3 toPosition;

			internal int stepCount;

			internal UnityEngine.Vector3 startScale;

			internal float elapsed;

			internal UnityEngine.Vector3 endScale;

			internal float duration;

			internal UnityEngine.Vector3 finalPosition;

			/// <summary>
			/// Report instance supplied by the generator; MoveNext uses it to start img_room.
			/// </summary>
			internal report self;
		}
	}
}
