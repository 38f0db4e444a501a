/*
 * Runs the _3D component's multi-step wall edits as hand-built generators. border opens a one-tile
 * gap beside a rectangle on a wall, finds the zone there and fills it with tiles.
 * offset_rotate_zone deletes the active zone's tiles and lays them again from the zone's stored
 * outline. The door and window generators build cubes from arrays read four Vector3 entries at a
 * time. Each generator hands out a new Enumerator whose MoveNext starts a private Run iterator on
 * first use and passes its items out. Run reads shared owner state: the min/max bounds read after
 * getZone, activeZone and myZone. Tile-laying iterators are drained before later steps run.
 */
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang;
using CompilerGenerated;
using System;
using System.Collections;
using System.Collections.Generic;

public partial class _3D : MonoBehaviour
{
    /// <summary>
    /// Builds a new generator on every call and returns its enumerator. Each caller gets its own
    /// run with its own copies of the arguments. Nothing on the wall changes until that enumerator
    /// is first advanced.
    /// </summary>
    public IEnumerator border(string tip, GameObject _wall, Rect local_rect, Vector3 pos_Mou) { return new BorderGenerator(tip, _wall, local_rect, pos_Mou, this).GetEnumerator(); }
    /// <summary>
    /// is_copy is stored as isActive. When it is true, the zone is made active again after its
    /// tiles are laid.
    /// </summary>
    public IEnumerator offset_rotate_zone(GameObject _wall, bool is_copy) { return new OffsetRotateZoneGenerator(_wall, is_copy, this).GetEnumerator(); }

    internal sealed partial class BorderGenerator : GenericGenerator<create_list_centers_callable>
    {
        /// <summary>
        /// Holds the constructor arguments so that every GetEnumerator call can start a separate
        /// enumerator from the same inputs.
        /// </summary>
        internal string tip; internal GameObject wall; internal Rect localRect; internal Vector3 mousePos; internal _3D owner;
        public BorderGenerator(string tip, GameObject _wall, Rect local_rect, Vector3 pos_Mou, _3D self_) { this.tip = tip; wall = _wall; localRect = local_rect; mousePos = pos_Mou; owner = self_; }
        /// <summary>
        /// Each call returns a new Enumerator, so two enumerations never share step state or the
        /// probe marker.
        /// </summary>
        public override IEnumerator<create_list_centers_callable> GetEnumerator() { return new Enumerator(tip, wall, localRect, mousePos, owner); }

        [Serializable]
        internal sealed class Enumerator : GenericGeneratorEnumerator<create_list_centers_callable>, IEnumerator
        {
            internal bool isDone;
            /// <summary>
            /// Seam width converted to wall-local units, one value per axis, because the wall's x
            /// and y scale can differ.
            /// </summary>
            internal float seamX;
            internal float seamY;
            /// <summary>
            /// Distance between neighbouring tile centres in wall-local units: tile size plus one
            /// seam. The gap opened beside the rect is exactly one step wide.
            /// </summary>
            internal float stepY;
            internal float stepX;
            internal float wallHeight;
            internal float spanX;
            /// <summary>
            /// Temporary cube used only as a probe point for getZone. It is created at the mouse
            /// position.
            /// </summary>
            internal GameObject marker;
            /// <summary>
            /// Zone size in world units, computed from the wall-local bounds times the wall scale.
            /// </summary>
            internal float zoneWidth;
            internal float zoneHeight;
            /// <summary>
            /// Zone centre in wall-local units. It is used either as the laying centre on the wall
            /// or as the position of the new zone object.
            /// </summary>
            internal Vector2 zoneCenter;
            internal string basePoint;
            internal string tip;
            internal GameObject wall;
            internal Rect localRect;
            internal Vector3 mousePos;
            internal _3D owner;

            [NonSerialized]
            private IEnumerator<create_list_centers_callable> routine;

            public Enumerator(string tip, GameObject _wall, Rect local_rect, Vector3 pos_Mou, _3D self_)
            {
                this.tip = tip;
                wall = _wall;
                localRect = local_rect;
                mousePos = pos_Mou;
                owner = self_;
            }

            public override bool MoveNext()
            {
                // Run is created on the first MoveNext, not in the constructor. The marker cube is
                // not created and no children move until the enumerator is actually advanced.
                if (routine == null)
                {
                    routine = Run();
                }
                // Each item from Run is passed out as the current value; when Run ends the
                // enumerator reports a default value and stops.
                if (routine.MoveNext())
                {
                    return Yield(2, routine.Current);
                }
                YieldDefault(1);
                return false;
            }

            private IEnumerator<create_list_centers_callable> Run()
            {
                isDone = false;
                // SHOV is the seam width in hundredths of a unit; dividing by the wall scale turns
                // it into wall-local units, e.g. SHOV 2 on a wall scaled 4 gives 0.005.
                seamX = owner.mainObject.SHOV / 100f / wall.transform.localScale.x;
                seamY = owner.mainObject.SHOV / 100f / wall.transform.localScale.y;
                stepY = 0;
                stepX = 0;
                wallHeight = 0;
                spanX = 0;
                // Vertical laying swaps the tile's x and y scale, so one row step uses the tile
                // width and one column step uses its height.
                if (owner.mainObject.tip_ukladki == "вертикальная укладка")
                {
                    stepX = owner.plitka.transform.localScale.y / wall.transform.localScale.x + seamX;
                    stepY = owner.plitka.transform.localScale.x / wall.transform.localScale.y + seamY;
                    spanX = localRect.height;
                }
                else
                {
                    // Worked example: a tile 0.2 wide on a wall scaled 4, with SHOV 2, gives 0.2/4
                    // + 0.005 = 0.055 as the horizontal step.
                    stepX = owner.plitka.transform.localScale.x / wall.transform.localScale.x + seamX;
                    stepY = owner.plitka.transform.localScale.y / wall.transform.localScale.y + seamY;
                    spanX = localRect.width;
                }
                // Rect height converted to world units by the wall's y scale.
                wallHeight = localRect.height * wall.transform.localScale.y;
                // This replaces both branch values of spanX, so the horizontal shift always uses
                // the rect width.
                spanX = localRect.width;
                // The cube is first placed in world space at the mouse point. Later branches
                // reparent it to the wall and work in the wall's local units.
                marker = GameObject.CreatePrimitive(PrimitiveType.Cube);
                marker.transform.position = mousePos;
                marker.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
                // tip chooses the side on which a gap one tile step wide is opened by shifting
                // existing tiles and zones away from the rect.
                if (tip == "снизу")
                {
                    // Moves down by one step every tile or zone lying wholly below the rect. For
                    // example, with rect y 0 and height 0.4, a child at y -0.3 moves (-0.3 + 0.2 <
                    // 0), but one at -0.1 stays. Children with other names are never moved.
                    foreach (Transform child in wall.transform)
                    {
                        if (child.gameObject.name == "plitka(Clone)" || child.gameObject.name == "_zone") if (child.localPosition.y + localRect.height / 2f < localRect.y)
                        {
                            Vector3 childPosition = child.localPosition;
                            childPosition.y = child.localPosition.y - stepY;
                            child.localPosition = childPosition;
                        }
                    }
                    // Yields a frame so the shifted children settle before getZone probes the gap.
                    yield return default(create_list_centers_callable);
                    // Assigning the parent keeps the world position. The local position is then
                    // overwritten with the rect's x and y, which this code treats as the rect
                    // centre.
                    marker.transform.parent = wall.transform;
                    marker.transform.localPosition = new Vector3(localRect.x, localRect.y, 0f);
                    Vector3 markerPosition = marker.transform.localPosition;
                    // Marker is put in the middle of the freed row below the rect: half the rect
                    // height plus half a step down.
                    markerPosition.y = marker.transform.localPosition.y - (localRect.height / 2f + stepY / 2f);
                    marker.transform.localPosition = markerPosition;
                    // getZone is given the marker's world position. The code below reads
                    // owner.minX, maxX, minY and maxY as the bounds of the zone found there.
                    owner.getZone(wall, marker.transform.position);
                    // If the detected zone is taller than one step, it is clamped to a single row
                    // around the marker.
                    if (!(Mathf.Abs(owner.maxY - owner.minY) <= stepY))
                    {
                        // The clamped band is exactly one step tall and shifted down by one seam.
                        // For example, with the marker at y -0.2275, stepY 0.055 and seamY 0.005,
                        // maxY becomes -0.205 and minY becomes -0.26.
                        owner.maxY = marker.transform.localPosition.y + stepY / 2f - seamY;
                        owner.minY = marker.transform.localPosition.y - stepY / 2f - seamY;
                    }
                    yield return default(create_list_centers_callable);
                }
                else if (tip == "сверху")
                {
                    foreach (Transform child in wall.transform)
                    {
                        // Unlike the bottom case, the test is against the rect centre plus one
                        // seam, not the far edge. Every tile or zone whose centre is higher than
                        // that moves up by one step.
                        if (child.gameObject.name == "plitka(Clone)" || child.gameObject.name == "_zone") if (child.localPosition.y > localRect.y + seamY)
                        {
                            Vector3 childPosition = child.localPosition;
                            childPosition.y = child.localPosition.y + stepY;
                            child.localPosition = childPosition;
                        }
                    }
                    yield return default(create_list_centers_callable);
                    marker.transform.parent = wall.transform;
                    marker.transform.localPosition = new Vector3(localRect.x, localRect.y, 0f);
                    Vector3 markerPosition = marker.transform.localPosition;
                    // Puts the probe just above the rect's top edge: half the rect height plus
                    // half a seam above its centre.
                    markerPosition.y = marker.transform.localPosition.y + (localRect.height / 2f + seamY / 2f);
                    marker.transform.localPosition = markerPosition;
                    owner.getZone(wall, marker.transform.position);
                    if (!(Mathf.Abs(owner.maxY - owner.minY) <= stepY))
                    {
                        // When clamped, the band runs from half a seam below the marker to one
                        // step plus half a seam above it. This is one row directly over the rect.
                        owner.maxY = marker.transform.localPosition.y + stepY + seamY / 2f;
                        owner.minY = marker.transform.localPosition.y - seamY / 2f;
                    }
                    yield return default(create_list_centers_callable);
                }
                else if (tip == "слева")
                {
                    foreach (Transform child in wall.transform)
                    {
                        // Same shift as the bottom case, along x. A tile or zone whose x plus half
                        // the rect width is still left of rect.x moves left by one step.
                        if (child.localPosition.x + localRect.width / 2f < localRect.x) if (child.gameObject.name == "plitka(Clone)" || child.gameObject.name == "_zone")
                        {
                            Vector3 childPosition = child.localPosition;
                            childPosition.x = child.localPosition.x - stepX;
                            child.localPosition = childPosition;
                        }
                    }
                    yield return default(create_list_centers_callable);
                    // Unlike the vertical cases, the marker's local position is not reset to the
                    // rect centre. It keeps the mouse point converted into wall-local units, so
                    // the probe is measured from where the user clicked. The zone found is not
                    // clamped to one column.
                    marker.transform.parent = wall.transform;
                    Vector3 markerPosition = marker.transform.localPosition;
                    markerPosition.x = marker.transform.localPosition.x - (spanX / 2f + stepX / 2f);
                    marker.transform.localPosition = markerPosition;
                    owner.getZone(wall, marker.transform.position);
                }
                else if (tip == "справа")
                {
                    foreach (Transform child in wall.transform)
                    {
                        // Here the test uses half a step rather than half the rect width. Any
                        // child whose x minus half a step is right of rect.x moves right.
                        if (child.localPosition.x - stepX / 2f > localRect.x) if (child.gameObject.name == "plitka(Clone)" || child.gameObject.name == "_zone")
                        {
                            Vector3 childPosition = child.localPosition;
                            childPosition.x = child.localPosition.x + stepX;
                            child.localPosition = childPosition;
                        }
                    }
                    yield return default(create_list_centers_callable);
                    marker.transform.parent = wall.transform;
                    Vector3 markerPosition = marker.transform.localPosition;
                    // Probe placed half the rect width plus half a step to the right of the
                    // clicked point.
                    markerPosition.x = marker.transform.localPosition.x + (spanX / 2f + stepX / 2f);
                    marker.transform.localPosition = markerPosition;
                    owner.getZone(wall, marker.transform.position);
                }
                else if (tip == "центр")
                {
                    // Uses the same probe position and one-row clamp as the top case, but moves no
                    // tiles or zones, so no gap is opened.
                    marker.transform.parent = wall.transform;
                    marker.transform.localPosition = new Vector3(localRect.x, localRect.y, 0f);
                    Vector3 markerPosition = marker.transform.localPosition;
                    markerPosition.y = marker.transform.localPosition.y + (localRect.height / 2f + seamY / 2f);
                    marker.transform.localPosition = markerPosition;
                    owner.getZone(wall, marker.transform.position);
                    if (!(Mathf.Abs(owner.maxY - owner.minY) <= stepY))
                    {
                        owner.maxY = marker.transform.localPosition.y + stepY + seamY / 2f;
                        owner.minY = marker.transform.localPosition.y - seamY / 2f;
                    }
                    yield return default(create_list_centers_callable);
                }
                // The marker only served as a probe point for getZone and is removed before the
                // zone is filled.
                UnityEngine.Object.Destroy(marker);
                // Destroy takes effect at the end of the frame. This yield gives the host a chance
                // to let the marker disappear before laying starts.
                yield return default(create_list_centers_callable);
                // min/max bounds are wall-local; multiplying by the wall scale gives world size,
                // while the center stays local.
                zoneWidth = (owner.maxX - owner.minX) * wall.transform.localScale.x;
                zoneHeight = (owner.maxY - owner.minY) * wall.transform.localScale.y;
                zoneCenter = new Vector2(owner.minX + (owner.maxX - owner.minX) / 2f, owner.minY + (owner.maxY - owner.minY) / 2f);
                basePoint = "left_down";
                // With no combination or the "0_1_0" one the tiles go straight onto the wall;
                // otherwise a separate zone object is created to hold the pattern.
                IEnumerator lay;
                // The mesh and the laying area are both shrunk by one seam on each side. For
                // example, a zoneWidth of 4 with SHOV 2 lays tiles over 4 - 0.04 = 3.96. In this
                // branch the tiles are centred on zoneCenter directly on the wall.
                if (owner._core.active_Combe == "0_1_0" || owner._core.active_Combe == string.Empty)
                    lay = owner._core.create_list_centers2(wall, 0f, new Vector2(0f, 0f), owner._core.myCombeData, owner._core.meshInSize(owner._core.mesh_square, zoneWidth, zoneHeight, -owner.mainObject.SHOV / 100f), zoneWidth - 2f * owner.mainObject.SHOV / 100f, zoneHeight - 2f * owner.mainObject.SHOV / 100f, 1, owner._core.s_u, zoneCenter);
                else
                {
                    // create_zone is expected to set owner.activeZone, which the next lines move
                    // and fill.
                    owner.create_zone(wall);
                    owner.activeZone.transform.localPosition = new Vector3(0f, 0f, 0f);
                    // Assigning the Vector2 centre converts it to a Vector3 with z 0. The zone
                    // object stands at the centre, so the tiles laid into it below are centred on
                    // Vector2.zero.
                    owner.activeZone.transform.localPosition = zoneCenter;
                    owner._core.add_ListUseCombe(owner._core.myCombeData);
                    owner.get_zone_square_border(wall, zoneWidth, zoneHeight);
                    // Same shrunk mesh and size as the direct branch, but the tiles go into the
                    // zone object and are laid around its own origin.
                    lay = owner._core.create_list_centers2(owner.activeZone, 0f, new Vector2(0f, 0f), owner._core.myCombeData, owner._core.meshInSize(owner._core.mesh_square, zoneWidth, zoneHeight, -owner.mainObject.SHOV / 100f), zoneWidth - 2f * owner.mainObject.SHOV / 100f, zoneHeight - 2f * owner.mainObject.SHOV / 100f, 0, owner._core.s_u, Vector2.zero);
                    owner.is_offset = true;
                }
                // Started as a separate coroutine on the owner. It runs independently of this
                // enumerator and is not waited for.
                owner.StartCoroutine(owner.clear_active_objectHit());
                // Waits for the tile generation before cut_wall trims tiles to the wall.
                while (lay.MoveNext()) yield return default(create_list_centers_callable);
                // Runs only after the laying iterator is exhausted, so every tile already exists
                // when the wall cut is applied.
                owner._core.cut_wall(wall);
                yield return default(create_list_centers_callable);
            }
        }
    }

    /// <summary>
    /// Relays the tiles of owner.activeZone from the outline, bounds, rotation, offset and
    /// combination index stored in owner.myZone._iUser.
    /// </summary>
    [Serializable]
    internal sealed class OffsetRotateZoneGenerator : GenericGenerator<create_list_centers_callable>
    {
        internal GameObject wall;
        /// <summary>
        /// When true, active_zone is called on the zone once its tiles are laid.
        /// </summary>
        internal bool isActive;
        internal _3D owner;

        public OffsetRotateZoneGenerator(GameObject _wall, bool is_active, _3D self_)
        {
            wall = _wall;
            isActive = is_active;
            owner = self_;
        }

        public override IEnumerator<create_list_centers_callable> GetEnumerator()
        {
            return new Enumerator(wall, isActive, owner);
        }

        [Serializable]
        internal sealed class Enumerator : GenericGeneratorEnumerator<create_list_centers_callable>, IEnumerator
        {
            internal int childCount;
            internal int childIndex;
            internal float zoneWidth;
            internal float zoneHeight;
            internal Vector2[] contour;
            internal int pointIndex;
            internal Vector2 point;
            internal GameObject wall;
            internal bool isActive;
            internal _3D owner;

            [NonSerialized]
            private IEnumerator<create_list_centers_callable> routine;

            public Enumerator(GameObject _wall, bool is_active, _3D self_)
            {
                wall = _wall;
                isActive = is_active;
                owner = self_;
            }

            public override bool MoveNext()
            {
                if (routine == null)
                {
                    routine = Run();
                }
                if (routine.MoveNext())
                {
                    return Yield(2, routine.Current);
                }
                YieldDefault(1);
                return false;
            }

            private IEnumerator<create_list_centers_callable> Run()
            {
                // The child count is read once before the loop.
                childCount = owner.activeZone.transform.childCount;
                childIndex = 0;
                // childCount is fixed first; Destroy takes effect at frame end, so indices stay
                // valid while looping.
                for (; childIndex < childCount; childIndex++)
                {
                    // Only children named "plitka(Clone)" are destroyed. Any other child of the
                    // zone is kept.
                    if (owner.activeZone.transform.GetChild(childIndex).gameObject.name == "plitka(Clone)") UnityEngine.Object.Destroy(owner.activeZone.transform.GetChild(childIndex).gameObject);
                }
                // Redraws the zone from its stored outline and bounds rather than from the current
                // tiles.
                zoneWidth = owner.myZone._iUser.maxX - owner.myZone._iUser.minX;
                zoneHeight = owner.myZone._iUser.maxY - owner.myZone._iUser.minY;
                // The zone's collider (for _3D_zone's drag) covers it, thicker than the wall, thinner than the tiles.
                owner.activeZone.GetComponent<BoxCollider>().size = new Vector3(zoneWidth, zoneHeight, 0.0015f);
                // Copies the untyped outline entries into a Vector2 array of the same length for
                // meshInSize. Each entry is unboxed, so an entry that is not a Vector2 throws
                // InvalidCastException.
                contour = new Vector2[owner.myZone._iUser.kontur.length];
                pointIndex = 0;
                foreach (object item in owner.myZone._iUser.kontur)
                {
                    point = (Vector2)item;
                    contour[pointIndex++] = point;
                }
                // number_listUseCombe -1 means the zone uses the current combination; any other
                // value picks a stored one from the used list.
                // The tiles go round the zone's own origin (the zone stands at its centre on the wall).
                IEnumerator lay;
                // Uses the zone's stored rotation, offset and base point. The mesh is passed with
                // a seam argument of 0 at full zone size, unlike border, which shrinks it by two
                // seams.
                if (owner.myZone._iUser.number_listUseCombe == -1) lay = owner._core.create_list_centers2(wall, owner.myZone._iUser.rotate, owner.myZone._iUser.move, owner._core.myCombeData, owner._core.meshInSize(contour, zoneWidth, zoneHeight, 0f), zoneWidth, zoneHeight, owner.myZone._iUser.base_point_int, owner._core.s_u, Vector2.zero);
                else
                {
                    // The stored combination is fetched by index and cast to CombeData. An entry
                    // of another type makes the cast throw.
                    lay = owner._core.create_list_centers2(wall, owner.myZone._iUser.rotate, owner.myZone._iUser.move, (CombeData)owner._core.get_UseCombe(owner.myZone._iUser.number_listUseCombe), owner._core.meshInSize(contour, zoneWidth, zoneHeight, 0f), zoneWidth, zoneHeight, owner.myZone._iUser.base_point_int, owner._core.s_u, Vector2.zero);
                }
                while (lay.MoveNext()) yield return default(create_list_centers_callable);
                // Zone is made active again only after its tiles are rebuilt.
                if (isActive) owner.active_zone(owner.activeZone);
            }
        }
    }

    /// <summary>
    /// Builds door cubes from owner.mainObject.active_door_room, parents each one to the wall named
    /// in its data, and records it in element_room.
    /// </summary>
    [Serializable]
    internal sealed class DoorsGenerator : GenericGenerator<change_mesh_tile_callable>
    {
        internal _3D owner;

        public DoorsGenerator(_3D self_)
        {
            owner = self_;
        }

        public override IEnumerator<change_mesh_tile_callable> GetEnumerator()
        {
            return new Enumerator(owner);
        }

        [Serializable]
        internal sealed class Enumerator : GenericGeneratorEnumerator<change_mesh_tile_callable>, IEnumerator
        {
            internal int doorDataCount;
            /// <summary>
            /// Position of the current entry within its four-entry group: 0 creates the door, 1
            /// sets rotation, 2 is skipped, 3 places it.
            /// </summary>
            internal int step;
            internal int index;
            internal GameObject door;
            internal int textureIndex;
            internal Texture doorTexture;
            internal Texture texture;
            internal Vector3 doorInfo;
            internal Transform doorWall;
            internal Vector3 doorSize;
            internal _3D owner;

            [NonSerialized]
            private IEnumerator<change_mesh_tile_callable> routine;

            public Enumerator(_3D self_)
            {
                owner = self_;
            }

            public override bool MoveNext()
            {
                if (routine == null)
                {
                    routine = Run();
                }
                if (routine.MoveNext())
                {
                    return Yield(2, routine.Current);
                }
                YieldDefault(1);
                return false;
            }

            private IEnumerator<change_mesh_tile_callable> Run()
            {
                // Read once, so entries added to active_door_room during the run are not visited.
                doorDataCount = owner.mainObject.active_door_room.length;
                // active_door_room is read in groups of four Vector3 entries per door: index%4==0
                // local position, 1 rotation, 2 size, 3 info whose x is the wall index. Fewer than
                // four entries cannot form one door, so nothing is built.
                if (doorDataCount < 4) yield break;
                step = 0;
                // index and step are fields, so their values survive each yield inside the loop.
                for (index = 0; index < doorDataCount; index++)
                {
                    if (step == 0)
                    {
                        door = GameObject.CreatePrimitive(PrimitiveType.Cube);
                        // Replaces the cube's mesh using a unit square centred on the origin,
                        // which matches the default cube's -0.5..0.5 extent.
                        owner.change_mesh_tile(door, new Vector2[]{new Vector2(-0.5f, -0.5f), new Vector2(-0.5f, 0.5f), new Vector2(0.5f, 0.5f), new Vector2(0.5f, -0.5f)}, false);
                        // The item passed out is a delegate to change_mesh_tile. Naming and
                        // texturing continue only when the host advances the enumerator again.
                        yield return new change_mesh_tile_callable(owner.change_mesh_tile);
                        door.gameObject.name = "door";
                        // Integer division maps each group of four entries to one texture slot,
                        // e.g. entries 8..11 use active_door_1texture[2].
                        textureIndex = UnityBuiltins.parseInt(index / 4);
                        doorTexture = (Texture)owner.mainObject.active_door_1texture[textureIndex];
                        texture = null;
                        // Each known door texture name maps to its own resource, and any other
                        // name falls back to "door1t". If Resources.Load finds nothing, or finds
                        // something that is not a Texture2D, the texture is null.
                        if (doorTexture.name == "door1") texture = Resources.Load("door1t") as Texture2D;
                        else if (doorTexture.name == "door2") texture = Resources.Load("door2t") as Texture2D;
                        else if (doorTexture.name == "door3") texture = Resources.Load("door3t") as Texture2D;
                        else if (doorTexture.name == "door4") texture = Resources.Load("door4t") as Texture2D;
                        else if (doorTexture.name == "door5") texture = Resources.Load("door5t") as Texture2D;
                        else texture = Resources.Load("door1t") as Texture2D;
                        // Reading Renderer.material gives this door its own material instance, so
                        // setting shader and texture here does not change other objects using the
                        // same material.
                        door.GetComponent<Renderer>().material.shader = owner.mainObject._shader_1;
                        door.GetComponent<Renderer>().material.mainTexture = texture;
                    }
                    if (step == 1) door.transform.localRotation = Quaternion.Euler((Vector3)owner.mainObject.active_door_room[index]);
                    if (step == 3)
                    {
                        doorInfo = (Vector3)owner.mainObject.active_door_room[index];
                        // The info entry's x is converted to an integer index into
                        // active_wall_room. For example, 2.0 selects the third wall.
                        doorWall = (Transform)owner.mainObject.active_wall_room[UnityBuiltins.parseInt(doorInfo.x)];
                        // Parenting keeps the world position for a moment. The local position from
                        // the group's first entry replaces it on the next line.
                        door.transform.parent = doorWall;
                        // Position and size are read back from the same group (index-3 and
                        // index-1), so this must run only at step 3, after the whole group has
                        // been walked.
                        door.transform.localPosition = (Vector3)owner.mainObject.active_door_room[index - 3];
                        doorSize = (Vector3)owner.mainObject.active_door_room[index - 1];
                        door.transform.localScale = (Vector3)owner.mainObject.active_door_room[index - 1];
                        Vector3 doorScale = door.transform.localScale;
                        // Size is given in world units; dividing by the parent wall scale cancels
                        // the wall's stretch, e.g. size.x 0.9 on a wall scaled 3 gives local 0.3.
                        doorScale.x = door.transform.localScale.x / doorWall.localScale.x;
                        door.transform.localScale = doorScale;
                        doorScale = door.transform.localScale;
                        doorScale.y = door.transform.localScale.y / doorWall.localScale.y;
                        door.transform.localScale = doorScale;
                        doorScale = door.transform.localScale;
                        // z scale 5 and z position -4 are in the wall's local units, so their
                        // world depth depends on the wall's z scale.
                        doorScale.z = 5;
                        door.transform.localScale = doorScale;
                        Vector3 doorPosition = door.transform.localPosition;
                        doorPosition.z = -4;
                        door.transform.localPosition = doorPosition;
                        doorPosition = door.transform.localPosition;
                        // Seats the door on the bottom edge of the wall's unit local box (-0.5),
                        // lifted by half its own local height.
                        doorPosition.y = -0.5f + door.transform.localScale.y / 2f;
                        door.transform.localPosition = doorPosition;
                        // Overrides the rotation set at step 1 once the door is parented to its
                        // wall.
                        door.transform.localRotation = Quaternion.Euler(0f, 180f, 0f);
                        // Collider is turned off so placed doors do not take the ray hits used for
                        // picking walls and tiles.
                        door.GetComponent<Collider>().enabled = false;
                        // The door is pushed onto element_room.
                        owner.mainObject.element_room.Push(door.transform);
                    }
                    // step cycles 0..3 in step with index, so it stays aligned with the four-entry
                    // groups only while the array length is a multiple of four.
                    if (step == 3) step = 0;
                    else step++;
                }
            }
        }
    }

    [Serializable]
    internal sealed partial class WindowsGenerator : GenericGenerator<change_mesh_tile_callable>
    {
        /// <summary>
        /// Builds window cubes from owner.mainObject.active_window_room the same way DoorsGenerator
        /// builds doors.
        /// </summary>
        internal _3D owner;

        public WindowsGenerator(_3D self_)
        {
            owner = self_;
        }

        public override IEnumerator<change_mesh_tile_callable> GetEnumerator()
        {
            return new Enumerator(owner);
        }

        [Serializable]
        internal sealed partial class Enumerator : GenericGeneratorEnumerator<change_mesh_tile_callable>, IEnumerator
        {
            internal int windowDataCount;
            internal int step;
            internal int index;
            internal GameObject window;
            internal int textureIndex;
            internal Texture windowTexture;
            internal Texture texture;
            internal Vector3 windowInfo;
            internal Transform windowWall;
            internal Vector3 windowSize;
            internal float scaleX;
            internal Vector3 scaleForX;
            internal float scaleY;
            internal Vector3 scaleForY;
            internal float scaleZ;
            internal Vector3 scaleForZ;
            internal int positionZ;
            internal Vector3 positionForZ;
            internal int positionY;
            internal Vector3 positionForY;
            internal _3D owner;

            public Enumerator(_3D self_)
            {
                owner = self_;
            }

            [NonSerialized]
            private IEnumerator<change_mesh_tile_callable> routine;

            public override bool MoveNext()
            {
                if (routine == null) routine = Run();
                if (routine.MoveNext()) return Yield(2, routine.Current);
                YieldDefault(1);
                return false;
            }

            // Windows, read like the doors in DoorsGenerator: four Vector3 entries of active_window_room per window.
            private IEnumerator<change_mesh_tile_callable> Run()
            {
                windowDataCount = owner.mainObject.active_window_room.length;
                // Fewer than four entries cannot describe one window, so nothing is created.
                if (windowDataCount < 4) yield break;
                step = 0;
                for (index = 0; index < windowDataCount; index++)
                {
                    if (step == 0)
                    {
                        window = GameObject.CreatePrimitive(PrimitiveType.Cube);
                        owner.change_mesh_tile(window, new Vector2[]{new Vector2(-0.5f, -0.5f), new Vector2(-0.5f, 0.5f), new Vector2(0.5f, 0.5f), new Vector2(0.5f, -0.5f)}, false);
                        yield return new change_mesh_tile_callable(owner.change_mesh_tile);
                        window.gameObject.name = "_window";
                        textureIndex = UnityBuiltins.parseInt(index / 4);
                        // Unlike doors, the stored window texture is used directly, with no lookup
                        // by name.
                        windowTexture = (Texture)owner.mainObject.active_window_1texture[textureIndex];
                        window.GetComponent<Renderer>().material.shader = owner.mainObject._shader_1;
                        window.GetComponent<Renderer>().material.mainTexture = windowTexture;
                    }
                    // This rotation is replaced at step 3 once the window is parented to its wall.
                    if (step == 1) window.transform.localRotation = Quaternion.Euler((Vector3)owner.mainObject.active_window_room[index]);
                    if (step == 3)
                    {
                        windowInfo = (Vector3)owner.mainObject.active_window_room[index];
                        // The info entry's x picks the wall from active_wall_room, the same way as
                        // for doors.
                        windowWall = (Transform)owner.mainObject.active_wall_room[UnityBuiltins.parseInt(windowInfo.x)];
                        window.transform.parent = windowWall;
                        window.transform.localPosition = (Vector3)owner.mainObject.active_window_room[index - 3];
                        // 0.51 is the height of a window never set in the plan's dialog, which shows it as 0 (centred).
                        if (window.transform.localPosition.y == 0.51f) window.transform.localPosition = new Vector3(window.transform.localPosition.x, 0f, window.transform.localPosition.z);
                        windowSize = (Vector3)owner.mainObject.active_window_room[index - 1];
                        // Size is divided by the wall scale in a single assignment. For example, a
                        // size of 1.2 by 1.5 on a wall scaled 4 by 3 gives a local scale of 0.3 by
                        // 0.5, with depth 5.
                        window.transform.localScale = new Vector3(windowSize.x / windowWall.localScale.x, windowSize.y / windowWall.localScale.y, 5);
                        // Only z is changed here. Unlike doors, the window is not seated on the
                        // wall's bottom edge, so it keeps its stored or reset height.
                        window.transform.localPosition = new Vector3(window.transform.localPosition.x, window.transform.localPosition.y, -4);
                        window.transform.localRotation = Quaternion.Euler(0f, 180f, 0f);
                        // As with doors, the collider is disabled so the window does not take ray
                        // hits meant for walls and tiles.
                        window.GetComponent<Collider>().enabled = false;
                        owner.mainObject.element_room.Push(window.transform);
                    }
                    if (step == 3) step = 0;
                    else step++;
                }
            }
        }
    }
}
