using UnityEngine;
using System.Collections;
using System.Collections.Generic; 

public partial class _core : MonoBehaviour {
	
    internal sealed partial class ShowTilesGenerator : Boo.Lang.GenericGenerator<object> {
        internal sealed partial class Enumerator : Boo.Lang.GenericGeneratorEnumerator<object>, System.Collections.IEnumerator
        {
            /// <summary>
            /// Resumes by _state: 1 means finished, 2 means the tiles were already regrouped and
            /// only the cut to the zone outline remains; any other state runs the full lay-out
            /// once.
            /// </summary>
            public override bool MoveNext() {
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                        // The cut runs one resume after the regroup, so it sees _Empty1 holding only
                        // the repositioned tiles and zone already destroyed.
                        self_.cut_zone(_Empty1, s_u, polyCords_zone);
                        YieldDefault(1);
                        return false;
                }
                // zone is reset to the origin with no rotation so each tile's local position from
                // pos equals its world position while tiles are created.
                zone.transform.position = new Vector3(0, 0, 0);
                zone.transform.eulerAngles = new Vector3(0, 0, 0);
                
                this._Empty2 = new GameObject();
                this.centerEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(self_.list_centers);
                while (centerEnumerator.MoveNext()) {
                    this.tileData = (TileInSceneData)Boo.Lang.Runtime.RuntimeServices.Coerce(this.centerEnumerator.Current, typeof(TileInSceneData));
                    this.point = tileData._iUser.pos;
                    UnityScript.Lang.UnityRuntimeServices.Update(centerEnumerator, tileData);
                    // Only x and y of the stored position are used; z is forced to 0 so every tile
                    // lies in the parent's plane.
                    this.tile = self_.create_tile2(zone, new Vector3(point.x, point.y, 0), tileData._iUser.scale.x, tileData._iUser.scale.y);
                    UnityScript.Lang.UnityRuntimeServices.Update(centerEnumerator, tileData);
                    this.tile.GetComponent<MeshRenderer>().sharedMaterial = self_.mainObject.getMat_ListUseTile(tileData._iUser.tex_name);
                    UnityScript.Lang.UnityRuntimeServices.Update(centerEnumerator, tileData);
                    // Only the z rotation is copied from the stored change; x and y keep whatever
                    // create_tile2 set.
                    this.angleZ = tileData._iUser.rot.z;
                    this.tileAngles = tile.transform.localEulerAngles;
                    this.tileAngles.z = angleZ;
                    tile.transform.localEulerAngles = tileAngles;
                    UnityScript.Lang.UnityRuntimeServices.Update(centerEnumerator, tileData);
                    // s_u equal to 1 tags tiles "v", any other value tags them "g", matching the
                    // "g" default of Item_zone.tag.
                    if (s_u == 1)
                    {
                        tile.tag = "v";
                    }
                    else
                    {
                        tile.tag = "g";
                    }
                }
                // Rotating the parent by minus r after placement turns all tiles together about
                // the parent's pivot.
                this.zoneAngleZ = -r;
                this.zoneAngles = zone.transform.eulerAngles;
                this.zoneAngles.z = zoneAngleZ;
                zone.transform.eulerAngles = zoneAngles;
                this._Empty1 = new GameObject();
                _Empty1.name = "_Empty1";
                _Empty1.transform.parent = null;
                _Empty1.transform.position = new Vector3(0, 0, 0);
                // Children are copied out first because reparenting them while enumerating
                // zone.transform would change the collection being walked.
                this.children = new UnityScript.Lang.Array();
                this.zoneChildEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(zone.transform);
                while (zoneChildEnumerator.MoveNext()) {
                    this.zoneChild = (Transform)Boo.Lang.Runtime.RuntimeServices.Coerce(this.zoneChildEnumerator.Current, typeof(Transform));
                    children.Push(zoneChild.transform);
                    UnityScript.Lang.UnityRuntimeServices.Update(zoneChildEnumerator, zoneChild);
                }
                // list_centers is reused: its entries were read above, and from here it holds the
                // world centres of the rotated tiles, in child order.
                self_.list_centers.Clear();
                this.childrenEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(children);
                while (childrenEnumerator.MoveNext()) {
                    this.child = (Transform)Boo.Lang.Runtime.RuntimeServices.Coerce(this.childrenEnumerator.Current, typeof(Transform));
                    // Only instances named "plitka(Clone)" are kept; other children stay under zone
                    // and are destroyed with it.
                    if (child.gameObject.name == "plitka(Clone)") 
                    {
                        // The centre is recorded before reparenting, so it is the world position
                        // after the rotation.
                        self_.list_centers.Push(child.position);
                        UnityScript.Lang.UnityRuntimeServices.Update(childrenEnumerator, child);
                        child.parent = _Empty1.transform;
                        UnityScript.Lang.UnityRuntimeServices.Update(childrenEnumerator, child);
                        this.localZ = 0;
                        this.childPosition = child.transform.localPosition;
                        // Local z is zeroed after reparenting to flatten the tiles onto _Empty1's
                        // plane at the origin.
                        this.childPosition.z = localZ;
                        child.transform.localPosition = childPosition;
                        UnityScript.Lang.UnityRuntimeServices.Update(childrenEnumerator, child);
                    }
                }
                // Destroy is deferred to the end of the frame, so zone still exists until then; the
                // kept tiles are no longer its children by this point.
                UnityEngine.Object.Destroy(zone);
                self_.test_Empty = _Empty1;
                return YieldDefault(2);
			}
		}
	}
}
