/*
 * Computes where copies of each entry in myCombeData's list_Combe fit inside a zone outline, then
 * hands off to show_tiles and move_childs through Boo-style generators. The first two generators
 * take the same eleven arguments and run the same three-state MoveNext. The first call clears
 * self_.list_centers and lays each entry's tile on a lattice of its two step vectors. It keeps
 * positions whose rotated outline pos_PolyInPoly rates 0 or 1, starts the show_tiles coroutine and
 * yields its callable; the second call runs move_childs, and the third ends the run. The two
 * generators differ in how they size the lattice and align it to a corner, and ShowTilesGenerator
 * carries the show_tiles arguments into its enumerator.
 */
using Boo.Lang;
using System;
using System.Collections;
using UnityEngine;

public partial class _core : MonoBehaviour
{
	internal sealed partial class CreateListCenters2Generator : GenericGenerator<ICallable>
	{
		internal sealed partial class Enumerator : GenericGeneratorEnumerator<ICallable>, IEnumerator
		{
			/// <summary>
			/// Resumes by _state. The first call has a value other than 1, 2 or 3 and runs the
			/// layout below, ending with a yield at state 2. State 2 runs move_childs and yields at
			/// state 3. State 3 sets a default Current, moves to state 1 and reports the end, as
			/// state 1 does on every later call.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
					case 1:
						return false;
					case 2:
						self_.move_childs(self_.test_Empty, wall, center, r);
						return Yield(3, new CompilerGenerated.move_childs_callable(self_.move_childs));
					case 3:
						YieldDefault(1);
						return false;
				}

				// Clearing first means list_centers holds only this run's placements;
				// _scene_tiles_GetEnumerator1 writes the same field on self_.
				self_.list_centers.Clear();
				float zoneW = w_zone;
				float zoneH = h_zone;
				// Squares the zone to its larger side, so 3 by 2 becomes 3 by 3 before the corner
				// lines are built.
				if (zoneW > zoneH)
					zoneH = zoneW;
				else
					zoneW = zoneH;
				float angle = r;
				Vector2 shift = new Vector2(0, 0);
				int index = 0;
				foreach (TileInCombeData tile in myCombeData._iUser.list_Combe)
				{
					TileInListTipData tipData = tile._iUser.TileInListTip;
					// The ListUseTile entry at tile_in_ListUseTile is cast, so it must be a
					// TileInMenuData; it supplies the size and texture.
					TileInMenuData menuTile = (TileInMenuData)self_.mainObject.ListUseTile[tile._iUser.tile_in_ListUseTile];
					float tileW = menuTile._iUser.size.x;
					float tileH = menuTile._iUser.size.y;
					Vector2[] contour = self_.meshInSize(tipData._iUser.contur, tileW, tileH, 0);
					// contour is read as the source outline, and polyCords2_tile is written point
					// by point for each candidate below.
					self_.polyCords2_tile = self_.meshInSize(tipData._iUser.contur, tileW, tileH, 0);
					Vector2 stepA = tile._iUser._vector[0];
					Vector2 stepB = tile._iUser._vector[1];
					// If stepA is horizontal the two vectors trade places, so the line from
					// topLeft runs along the other one.
					if (stepA.y == 0)
					{
						Vector2 swap = stepA;
						stepA = stepB;
						stepB = swap;
					}
					Vector2 topLeft = new Vector2(-zoneW / 2f, zoneH / 2f);
					Vector2 bottomRight = new Vector2(zoneW / 2f, -zoneH / 2f);
					Vector2 start = tile._iUser.start;
					Vector2 crossing = self_._pp.intersection_line(topLeft, topLeft + stepA, bottomRight, bottomRight + stepB);
					// Counts whole step lengths from each corner to crossing, truncated: a
					// distance of 5.4 with a step length of 1.2 gives 4.
					int countA = (int)(Vector2.Distance(crossing, topLeft) / Vector2.Distance(Vector2.zero, stepA));
					int countB = (int)(Vector2.Distance(crossing, bottomRight) / Vector2.Distance(Vector2.zero, stepB));

					// Only the first pattern sets the corner alignment; later patterns reuse its
					// shift, so every layer stays on one grid. base_point values 1 to 4 choose the
					// corner, and any other value leaves shift at zero.
					if (index == 0 && base_point >= 1 && base_point <= 4)
					{
						// Here the real zone size (w_zone, h_zone) is used, not the squared one, so the
						// tiles line up with the actual zone corner.
						Vector2 corner = new Vector2(base_point <= 2 ? -w_zone / 2f : w_zone / 2f, (base_point == 1 || base_point == 4) ? -h_zone / 2f : h_zone / 2f);
						// Signs point from the chosen corner into the zone: 1 gives +1,+1; 2 gives
						// +1,-1; 3 gives -1,-1; 4 gives -1,+1.
						float signX = base_point <= 2 ? 1f : -1f;
						float signY = (base_point == 1 || base_point == 4) ? 1f : -1f;
						// For each nonzero step component, shift loses how far crossing lies past
						// the last whole step from the corner, pulling lattice lines onto it. Zero
						// components are skipped because GridOffset would divide by them.
						if (stepA.x != 0)
							shift.x -= GridOffset(crossing.x - corner.x, stepA.x);
						if (stepA.y != 0)
							shift.y -= GridOffset(crossing.y - corner.y, stepA.y);
						if (stepB.x != 0)
							shift.x -= GridOffset(crossing.x - corner.x, stepB.x);
						if (stepB.y != 0)
							shift.y -= GridOffset(crossing.y - corner.y, stepB.y);
						// When s_u is 1, width and height trade places for the half-tile inset, as
						// for a tile turned a quarter turn.
						float halfX = (s_u == 1 ? tileH : tileW) / 2f;
						float halfY = (s_u == 1 ? tileW : tileH) / 2f;
						// This moves the lattice half a tile inward along each axis, toward the
						// zone's inside.
						shift.x += signX * halfX;
						shift.y += signY * halfY;
					}

					// shift carries over between patterns, so each pattern adds another 0.001 on
					// both axes: the third pattern sits 0.003 past the first one's alignment.
					shift += new Vector2(0.001f, 0.001f);
					// delta_move applies with opposite signs per axis, so (1, 1) moves crossing by
					// (-1, +1).
					crossing = new Vector2(crossing.x - delta_move.x, crossing.y + delta_move.y);
					// Each range runs ten steps past both ends: countA 4 makes a go from -10 to
					// 14, which is 25 columns.
					for (int b = -10; b <= countB + 10; b++)
					{
						for (int a = -10; a <= countA + 10; a++)
						{
							Vector2 position = start + a * stepA + b * stepB + crossing + shift;
							for (int k = 0; k < contour.Length; k++)
								self_.polyCords2_tile[k] = self_._pp.rotate(self_._pp.rotate(contour[k], tile._iUser.R) + position, -angle);
							// A TileInSceneData is built for every candidate, but only placements
							// rated 0 or 1 are pushed.
							int placement = self_._pp.pos_PolyInPoly(self_.polyCords2_tile, polyCords_zone);
							TileInSceneData sceneTile = new TileInSceneData();
							sceneTile._iUser.tip = tipData._iUser.tip;
							sceneTile._iUser.tex_name = menuTile._iUser.tex.name;
							sceneTile._iUser.pos = position;
							sceneTile._iUser.rot = new Vector3(0, 0, tile._iUser.R);
							sceneTile._iUser.scale = menuTile._iUser.size;
							if (placement == 1 || placement == 0)
								self_.list_centers.Push(sceneTile);
						}
					}
					index++;
				}

				// show_tiles starts as a Unity coroutine on self_. Yielding its callable at state
				// 2 makes the next MoveNext run move_childs.
				self_.StartCoroutine(self_.show_tiles(self_.test_Empty, s_u, r, polyCords_zone));
				return Yield(2, new CompilerGenerated.show_tiles_callable(self_.show_tiles));
			}

			/// <summary>
			/// Returns how far distance lies past its last whole multiple of step, with the sign of
			/// step. For example, 2.5 and 1 give 0.5, -0.3 and 1 give 0.7, and 2.5 and -1 give
			/// -0.5. A zero step gives NaN.
			/// </summary>
			private static float GridOffset(float distance, float step)
			{
				float steps = distance / step;
				return (steps - Mathf.Floor(steps)) * step;
			}

			/// <summary>
			/// wall and center are read only by move_childs in state 2; the other fields feed the
			/// layout.
			/// </summary>
			internal GameObject wall;
			internal float r;
			internal Vector2 delta_move;
			internal CombeData myCombeData;
			internal Vector2[] polyCords_zone;
			internal float w_zone;
			internal float h_zone;
			internal int base_point;
			internal int s_u;
			internal Vector2 center;
			internal _core self_;
			public Enumerator(GameObject wall, float r, Vector2 delta_move, CombeData myCombeData, Vector2[] polyCords_zone, float w_zone, float h_zone, int base_point, int s_u, Vector2 center, _core self_)
			{
				this.wall = wall;
				this.r = r;
				this.delta_move = delta_move;
				this.myCombeData = myCombeData;
				this.polyCords_zone = polyCords_zone;
				this.w_zone = w_zone;
				this.h_zone = h_zone;
				this.base_point = base_point;
				this.s_u = s_u;
				this.center = center;
				this.self_ = self_;
			}
		}

		internal GameObject wall;
		internal float r;
		internal Vector2 delta_move;
		internal CombeData myCombeData;
		internal Vector2[] polyCords_zone;
		internal float w_zone;
		internal float h_zone;
		internal int base_point;
		internal int s_u;
		internal Vector2 center;
		internal _core self_;
		public CreateListCenters2Generator(GameObject wall, float r, Vector2 delta_move, CombeData myCombeData, Vector2[] polyCords_zone, float w_zone, float h_zone, int base_point, int s_u, Vector2 center, _core self_)
		{
			this.wall = wall;
			this.r = r;
			this.delta_move = delta_move;
			this.myCombeData = myCombeData;
			this.polyCords_zone = polyCords_zone;
			this.w_zone = w_zone;
			this.h_zone = h_zone;
			this.base_point = base_point;
			this.s_u = s_u;
			this.center = center;
			this.self_ = self_;
		}

		public override System.Collections.Generic.IEnumerator<ICallable> GetEnumerator()
		{
			// A fresh Enumerator per enumeration lets the layout run again, each run refilling
			// self_.list_centers.
			return new Enumerator(wall, r, delta_move, myCombeData, polyCords_zone, w_zone, h_zone, base_point, s_u, center, self_);
		}
	}

	/// <summary>
	/// Shares the arguments and state machine with CreateListCenters2Generator. It sizes the
	/// lattice by walking from start to the zone's left and top edges, and aligns it by placing the
	/// first pattern's tile at a chosen corner.
	/// </summary>
	[Serializable]
	internal sealed class _scene_tiles_GetEnumerator1 : GenericGenerator<ICallable>
	{
		[Serializable]
		internal sealed class Enumerator : GenericGeneratorEnumerator<ICallable>, IEnumerator
		{
			internal GameObject wall;
			internal float r;
			internal Vector2 delta_move;
			internal CombeData myCombeData;
			internal Vector2[] polyCords_zone;
			internal float w_zone;
			internal float h_zone;
			internal int base_point;
			internal int s_u;
			internal Vector2 center;
			internal _core self_;
			public Enumerator(GameObject wall, float r, Vector2 delta_move, CombeData myCombeData, Vector2[] polyCords_zone, float w_zone, float h_zone, int base_point, int s_u, Vector2 center, _core self_)
			{
				this.wall = wall;
				this.r = r;
				this.delta_move = delta_move;
				this.myCombeData = myCombeData;
				this.polyCords_zone = polyCords_zone;
				this.w_zone = w_zone;
				this.h_zone = h_zone;
				this.base_point = base_point;
				this.s_u = s_u;
				this.center = center;
				this.self_ = self_;
			}

			public override bool MoveNext()
			{
				switch (_state)
				{
					case 1:
						return false;
					case 2:
						self_.move_childs(self_.test_Empty, wall, center, r);
						return Yield(3, new CompilerGenerated.move_childs_callable(self_.move_childs));
					case 3:
						YieldDefault(1);
						return false;
				}

				self_.list_centers.Clear();
				float zoneW = w_zone;
				float zoneH = h_zone;
				// Only base_point 0 squares the zone, so the corner modes walk to the real
				// borders.
				if (base_point == 0)
				{
					if (zoneW > zoneH)
						zoneH = zoneW;
					else
						zoneW = zoneH;
				}
				Vector2 shift = new Vector2(0, 0);
				int index = 0;
				foreach (TileInCombeData tile in myCombeData._iUser.list_Combe)
				{
					TileInListTipData tipData = tile._iUser.TileInListTip;
					TileInMenuData menuTile = (TileInMenuData)self_.mainObject.ListUseTile[tile._iUser.tile_in_ListUseTile];
					float tileW = menuTile._iUser.size.x;
					float tileH = menuTile._iUser.size.y;
					Vector2[] contour = self_.meshInSize(tipData._iUser.contur, tileW, tileH, 0);
					self_.polyCords2_tile = self_.meshInSize(tipData._iUser.contur, tileW, tileH, 0);
					Vector2 stepA = tile._iUser._vector[0];
					Vector2 stepB = tile._iUser._vector[1];
					Vector2 start = tile._iUser.start;
					Vector2 origin = start + delta_move;

					int stepsA = 0;
					int stepsB = 0;
					// Walks origin left by |stepA.x| until it reaches -zoneW/2, counting down.
					// With origin.x 1, zoneW 4 and step 1, origin goes to 0, -1 and -2, and stepsA
					// ends at -3. If stepA.x is 0, stepsA stays 0.
					for (; stepA.x != 0 && origin.x > -zoneW / 2; stepsA--)
						origin.x -= Mathf.Abs(stepA.x);
					// Likewise walks origin up by |stepB.y| until it reaches zoneH/2.
					for (; origin.y < zoneH / 2; stepsB--)
						origin.y += Mathf.Abs(stepB.y);
					// Both counts take the more negative value and are then doubled and scaled by
					// the long-to-short side ratio. For example, -3 and -5 become -5, then -10,
					// and a 2 by 1 tile makes -20.
					if (stepsA < stepsB)
						stepsB = stepsA;
					else
						stepsA = stepsB;
					stepsA *= 2;
					stepsB *= 2;
					float ratio = tileW < tileH ? tileH / tileW : tileW / tileH;
					stepsA = (int)(stepsA * ratio);
					stepsB = (int)(stepsB * ratio);
					// For a rotated zone, the counts are divided by the sine of the angle to widen
					// the range. Multiples of 180 are skipped, which avoids dividing by a zero
					// sine.
					if (Mathf.Repeat(r, 180f) != 0f)
					{
						// With r at 30, sin is 0.5, so -20 becomes -40.
						float sin = Mathf.Sin(Mathf.Abs(r) / 180f * 3.1415927f);
						stepsB = (int)(stepsB / sin);
						stepsA = (int)(stepsA / sin);
					}
					// Capping at -5 makes countA and countB at least 5, however small the zone.
					if (stepsA > -5)
						stepsA = -5;
					if (stepsB > -5)
						stepsB = -5;
					int countA = -stepsA;
					int countB = -stepsB;

					// mirrored starts from origin after the edge walk; the corner cases flip its
					// signs before subtracting it.
					Vector2 mirrored = origin;
					float edge = self_.shov_edge;
					// base_point 0 shifts every pattern by delta_move. For 1 to 4, only the first
					// pattern sets shift and later ones reuse it. Any other value leaves shift at
					// zero.
					if (base_point == 0)
					{
						shift = delta_move;
					}
					else if (index == 0 && base_point == 1)
					{
						mirrored.y *= -1;
						// Bottom-left target: with w_zone 4, h_zone 2, a 1 by 0.5 tile and edge 0,
						// it is (-1.5, -0.75). With s_u 1, the tile's width and height trade
						// places.
						shift = new Vector2(-0.5f * w_zone + tileW / 2f + edge, -0.5f * h_zone + tileH / 2f + edge) - mirrored;
						if (s_u == 1)
							shift = new Vector2(-0.5f * w_zone + tileH / 2f + edge, -0.5f * h_zone + tileW / 2f + edge) - mirrored;
					}
					else if (index == 0 && base_point == 2)
					{
						// Top-left target; its s_u 1 form adds tileW/2 and mainObject.SHOV/100 to
						// y instead of subtracting tileH/2.
						shift = new Vector2(-0.5f * w_zone + tileW / 2f + edge, 0.5f * h_zone - tileH / 2f - edge) - mirrored;
						if (s_u == 1)
							shift = new Vector2(-0.5f * w_zone + tileH / 2f + edge, 0.5f * h_zone + tileW / 2f + self_.mainObject.SHOV / 100f - edge) - mirrored;
					}
					else if (index == 0 && base_point == 3)
					{
						mirrored.x *= -1;
						// Top-right after flipping mirrored.x; base_point 4 below flips both
						// components and aims at the bottom-right.
						shift = new Vector2(0.5f * w_zone - tileW / 2f - edge, 0.5f * h_zone - tileH / 2f - edge) - mirrored;
						if (s_u == 1)
							shift = new Vector2(0.5f * w_zone + tileH / 2f + self_.mainObject.SHOV / 100f - edge, 0.5f * h_zone + tileW / 2f + self_.mainObject.SHOV / 100f - edge) - mirrored;
					}
					else if (index == 0 && base_point == 4)
					{
						mirrored *= -1f;
						shift = new Vector2(0.5f * w_zone - tileW / 2f - edge, -0.5f * h_zone + tileH / 2f + edge) - mirrored;
						if (s_u == 1)
							shift = new Vector2(0.5f * w_zone + tileH / 2f + self_.mainObject.SHOV / 100f - edge, -0.5f * h_zone + tileW / 2f + edge) - mirrored;
					}

					// The ranges are lopsided: with both counts at 5, a runs -5 to 6 (12 values)
					// and b runs -5 to 4 (10 values).
					for (int a = -countA; a < countA + 2; a++)
					{
						for (int b = -countB; b < countB; b++)
						{
							// Positions build from start plus shift, not from origin, and no
							// per-pattern nudge is added.
							Vector2 position = start + b * stepB + a * stepA + shift;
							for (int k = 0; k < contour.Length; k++)
								self_.polyCords2_tile[k] = self_._pp.rotate(self_._pp.rotate(contour[k], tile._iUser.R) + position, -r);
							int placement = self_._pp.pos_PolyInPoly(self_.polyCords2_tile, polyCords_zone);
							TileInSceneData sceneTile = new TileInSceneData();
							sceneTile._iUser.tip = tipData._iUser.tip;
							sceneTile._iUser.tex_name = menuTile._iUser.tex.name;
							sceneTile._iUser.pos = position;
							sceneTile._iUser.rot = new Vector3(0, 0, tile._iUser.R);
							sceneTile._iUser.scale = menuTile._iUser.size;
							if (placement == 1 || placement == 0)
								self_.list_centers.Push(sceneTile);
						}
					}
					index++;
				}

				// Same hand-off as the other generator: show_tiles now, move_childs on the next
				// call.
				self_.StartCoroutine(self_.show_tiles(self_.test_Empty, s_u, r, polyCords_zone));
				return Yield(2, new CompilerGenerated.show_tiles_callable(self_.show_tiles));
			}
		}

		internal GameObject wall;
		internal float r;
		internal Vector2 delta_move;
		internal CombeData myCombeData;
		internal Vector2[] polyCords_zone;
		internal float w_zone;
		internal float h_zone;
		internal int base_point;
		internal int s_u;
		internal Vector2 center;
		internal _core self_;
		public _scene_tiles_GetEnumerator1(GameObject wall, float r, Vector2 delta_move, CombeData myCombeData, Vector2[] polyCords_zone, float w_zone, float h_zone, int base_point, int s_u, Vector2 center, _core self_)
		{
			this.wall = wall;
			this.r = r;
			this.delta_move = delta_move;
			this.myCombeData = myCombeData;
			this.polyCords_zone = polyCords_zone;
			this.w_zone = w_zone;
			this.h_zone = h_zone;
			this.base_point = base_point;
			this.s_u = s_u;
			this.center = center;
			this.self_ = self_;
		}

		public override System.Collections.Generic.IEnumerator<ICallable> GetEnumerator()
		{
			return new Enumerator(wall, r, delta_move, myCombeData, polyCords_zone, w_zone, h_zone, base_point, s_u, center, self_);
		}
	}

	[Serializable]
	internal sealed partial class ShowTilesGenerator : GenericGenerator<object>
	{
		[Serializable]
		internal sealed partial class Enumerator : GenericGeneratorEnumerator<object>, IEnumerator
		{
			internal GameObject _Empty2;
			internal TileInSceneData tileData;
			internal Vector2 point;
			internal GameObject tile;
			internal IEnumerator centerEnumerator;
			internal GameObject _Empty1;
			internal UnityScript.Lang.Array children;
			internal Transform zoneChild;
			internal IEnumerator zoneChildEnumerator;
			internal Transform child;
			internal IEnumerator childrenEnumerator;
			internal float angleZ;
			internal Vector3 tileAngles;
			internal float zoneAngleZ;
			internal Vector3 zoneAngles;
			internal float localZ;
			internal Vector3 childPosition;
			internal GameObject zone;
			internal int s_u;
			internal float r;
			internal Vector2[] polyCords_zone;
			internal _core self_;
			/// <summary>
			/// Sets only zone, s_u, r, polyCords_zone and self_; the other fields start at their
			/// default values.
			/// </summary>
			public Enumerator(GameObject zone, int s_u, float r, Vector2[] polyCords_zone, _core self_)
			{
				this.zone = zone;
				this.s_u = s_u;
				this.r = r;
				this.polyCords_zone = polyCords_zone;
				this.self_ = self_;
			}
		}

		internal GameObject zone;
		internal int s_u;
		internal float r;
		internal Vector2[] polyCords_zone;
		internal _core self_;
		public ShowTilesGenerator(GameObject zone, int s_u, float r, Vector2[] polyCords_zone, _core self_)
		{
			this.zone = zone;
			this.s_u = s_u;
			this.r = r;
			this.polyCords_zone = polyCords_zone;
			this.self_ = self_;
		}

		/// <summary>
		/// Each enumeration gets a fresh Enumerator with the zone, s_u, r, outline and owner copied
		/// in.
		/// </summary>
		public override System.Collections.Generic.IEnumerator<object> GetEnumerator()
		{
			return new Enumerator(zone, s_u, r, polyCords_zone, self_);
		}
	}
}
