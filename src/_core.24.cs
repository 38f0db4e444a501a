using UnityEngine;
using System.Collections;
using System.Collections.Generic; 

public partial class _core : MonoBehaviour {
	
    internal sealed partial class db : Boo.Lang.GenericGenerator<object> {
        internal sealed partial class dc : Boo.Lang.GenericGeneratorEnumerator<object>, System.Collections.IEnumerator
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
                        // The cut runs one resume after the regroup, so it sees amu holding only
                        // the repositioned tiles and anh already destroyed.
                        anl.cut_zone(amu, ani, ank);
                        YieldDefault(1);
                        return false;
                }
                // anh is reset to the origin with no rotation so each tile's local position from
                // pos equals its world position while tiles are created.
                anh.transform.position = new Vector3(0, 0, 0);
                anh.transform.eulerAngles = new Vector3(0, 0, 0);
                
                this.amp = new GameObject();
                this.amt = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(anl.list_centers);
                while (amt.MoveNext()) {
                    this.amq = (TileInSceneData)Boo.Lang.Runtime.RuntimeServices.Coerce(this.amt.Current, typeof(TileInSceneData));
                    this.amr = amq._iUser.pos;
                    UnityScript.Lang.UnityRuntimeServices.Update(amt, amq);
                    // Only x and y of the stored position are used; z is forced to 0 so every tile
                    // lies in the parent's plane.
                    this.ams = anl.create_tile2(anh, new Vector3(amr.x, amr.y, 0), amq._iUser.scale.x, amq._iUser.scale.y);
                    UnityScript.Lang.UnityRuntimeServices.Update(amt, amq);
                    this.ams.GetComponent<MeshRenderer>().sharedMaterial = anl.mainObject.getMat_ListUseTile(amq._iUser.tex_name);
                    UnityScript.Lang.UnityRuntimeServices.Update(amt, amq);
                    // Only the z rotation is copied from the stored change; x and y keep whatever
                    // create_tile2 set.
                    this.ana = amq._iUser.rot.z;
                    this.anb = ams.transform.localEulerAngles;
                    this.anb.z = ana;
                    ams.transform.localEulerAngles = anb;
                    UnityScript.Lang.UnityRuntimeServices.Update(amt, amq);
                    // ani equal to 1 tags tiles "v", any other value tags them "g", matching the
                    // "g" default of Item_zone.tag.
                    if (ani == 1)
                    {
                        ams.tag = "v";
                    }
                    else
                    {
                        ams.tag = "g";
                    }
                }
                // Rotating the parent by minus anj after placement turns all tiles together about
                // the parent's pivot.
                this.anc = -anj;
                this.ane = anh.transform.eulerAngles;
                this.ane.z = anc;
                anh.transform.eulerAngles = ane;
                this.amu = new GameObject();
                amu.name = "_Empty1";
                amu.transform.parent = null;
                amu.transform.position = new Vector3(0, 0, 0);
                // Children are copied out first because reparenting them while enumerating
                // anh.transform would change the collection being walked.
                this.amv = new UnityScript.Lang.Array();
                this.amx = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(anh.transform);
                while (amx.MoveNext()) {
                    this.amw = (Transform)Boo.Lang.Runtime.RuntimeServices.Coerce(this.amx.Current, typeof(Transform));
                    amv.Push(amw.transform);
                    UnityScript.Lang.UnityRuntimeServices.Update(amx, amw);
                }
                // list_centers is reused: its entries were read above, and from here it holds the
                // world centres of the rotated tiles, in child order.
                anl.list_centers.Clear();
                this.amz = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(amv);
                while (amz.MoveNext()) {
                    this.amy = (Transform)Boo.Lang.Runtime.RuntimeServices.Coerce(this.amz.Current, typeof(Transform));
                    // Only instances named "plitka(Clone)" are kept; other children stay under anh
                    // and are destroyed with it.
                    if (amy.gameObject.name == "plitka(Clone)") 
                    {
                        // The centre is recorded before reparenting, so it is the world position
                        // after the rotation.
                        anl.list_centers.Push(amy.position);
                        UnityScript.Lang.UnityRuntimeServices.Update(amz, amy);
                        amy.parent = amu.transform;
                        UnityScript.Lang.UnityRuntimeServices.Update(amz, amy);
                        this.anf = 0;
                        this.ang = amy.transform.localPosition;
                        // Local z is zeroed after reparenting to flatten the tiles onto amu's
                        // plane at the origin.
                        this.ang.z = anf;
                        amy.transform.localPosition = ang;
                        UnityScript.Lang.UnityRuntimeServices.Update(amz, amy);
                    }
                }
                // Destroy is deferred to the end of the frame, so anh still exists until then; the
                // kept tiles are no longer its children by this point.
                UnityEngine.Object.Destroy(anh);
                anl.test_Empty = amu;
                return YieldDefault(2);
			}
		}
	}
}
