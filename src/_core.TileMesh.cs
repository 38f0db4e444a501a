/*
 * Turns a 2D outline into Unity meshes for tiles, reads the flat face of a tile mesh back into a
 * point list, and builds the tile menu from texture names. Each mesh builder has _pp triangulate
 * the outline for a flat cap. Some also have _pp.Triangle make two triangles per outline edge as
 * walls, and then CombineMeshes merges the pieces before UVs are taken from vertex x and y.
 * RectOfMesh_cube and RectOfMesh_plane refill the shared rect field, which is_memberV2 searches to
 * skip repeated points. create_menu parses '*'-separated texture names into TileInMenuData and
 * then shortens each name. clear_tex_name_menu and add_ListUseTile later trim or extend that short
 * name.
 */
using Boo.Lang.Runtime;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;

public partial class _core : MonoBehaviour
{
  /// <summary>
  /// Builds a closed prism one unit deep, with caps at z = -0.5 and z = 0.5 and a wall on every
  /// outline edge. It then puts this new Mesh on the tile's MeshFilter, so the old mesh object is
  /// not reused. v1 needs at least one point, because v1[0] is read unguarded.
  /// </summary>
  public virtual void change_mesh_tile_two_side(GameObject _Tile, Vector2[] v1)
  {
    // initTriangulator takes the outline and Triangulate takes no argument, so the triangulator
    // works on state held by _pp, and this order must be kept.
    _pp.initTriangulator(v1);
    int[] ints = this._pp.Triangulate();
    // numArray and vector2Array are reversed copies of the triangle indices and the outline; the
    // second cap takes numArray, so it is wound the other way from the first.
    int[] numArray = new int[ints.Length];
    for (int index = ints.Length - 1; index >= 0; --index)
      numArray[ints.Length - 1 - index] = ints[index];
    Vector2[] vector2Array = new Vector2[v1.Length];
    for (int index = v1.Length - 1; index >= 0; --index)
      vector2Array[v1.Length - 1 - index] = v1[index];
    // The cap vertices sit at the same positions as the points in v1, so the indices from
    // Triangulate can be used on them directly.
    Vector3[] vector3Array = new Vector3[v1.Length];
    for (int index = 0; index < v1.Length; ++index)
    {
      Vector2 vector2 = v1[index];
      vector3Array[index] = new Vector3(vector2.x, vector2.y, -0.5f);
    }
    Mesh mesh1 = new Mesh();
    mesh1.vertices = vector3Array;
    mesh1.triangles = ints;
    for (int index = 0; index < vector2Array.Length; ++index)
    {
      Vector2 vector2 = v1[index];
      // The second cap keeps the point order and takes the reversed triangle indices, so every
      // index still refers to the same point.
      vector3Array[index] = new Vector3(vector2.x, vector2.y, 0.5f);
    }
    Mesh mesh2 = new Mesh();
    mesh2.vertices = vector3Array;
    mesh2.triangles = numArray;
    Mesh mesh3 = new Mesh();
    // Two cap slots plus two wall triangles for each of the n edges gives 2n + 2 slots. For
    // example, with n = 4: the caps take slots 0 and 1, the three consecutive edges take slots
    // 2–7, and the closing edge takes slots 8 and 9, which fills all 10 slots.
    CombineInstance[] combineInstanceArray = new CombineInstance[v1.Length * 2 + 2];
    combineInstanceArray[0].mesh = mesh1;
    combineInstanceArray[1].mesh = mesh2;
    int index1 = 0;
    Vector2 preV2 = new Vector2();
    Vector2 curV2 = new Vector2();
    int num = 0;
    // num skips the first point, because it has no predecessor yet. After that, each point pairs
    // with the one before it to form a wall quad, split along its back-previous to front-current
    // diagonal.
    System.Collections.IEnumerator enumerator = v1.GetEnumerator();
    while (enumerator.MoveNext())
    {
      curV2 = (Vector2) enumerator.Current;
      if (num != 0)
      {
        combineInstanceArray[index1 + 2].mesh = this._pp.Triangle(new Vector3(preV2.x, preV2.y, 0.5f), new Vector3(curV2.x, curV2.y, 0.5f), new Vector3(curV2.x, curV2.y, -0.5f));
        ++index1;
        combineInstanceArray[index1 + 2].mesh = this._pp.Triangle(new Vector3(preV2.x, preV2.y, 0.5f), new Vector3(curV2.x, curV2.y, -0.5f), new Vector3(preV2.x, preV2.y, -0.5f));
        ++index1;
      }
      preV2 = curV2;
      ++num;
    }
    // The loop never joins the last point back to the first, so this pair of triangles closes the
    // wall ring. With a single point, both triangles collapse to zero area.
    Vector2 vector2_1 = v1[0];
    combineInstanceArray[index1 + 2].mesh = this._pp.Triangle(new Vector3(preV2.x, preV2.y, 0.5f), new Vector3(vector2_1.x, vector2_1.y, 0.5f), new Vector3(vector2_1.x, vector2_1.y, -0.5f));
    int index2 = index1 + 1;
    combineInstanceArray[index2 + 2].mesh = this._pp.Triangle(new Vector3(preV2.x, preV2.y, 0.5f), new Vector3(vector2_1.x, vector2_1.y, -0.5f), new Vector3(preV2.x, preV2.y, -0.5f));
    // The true argument merges everything into one submesh, and the false argument ignores the
    // CombineInstance transforms, so vertices keep the coordinates that were built above.
    mesh3.CombineMeshes(combineInstanceArray, true, false);
    mesh3.RecalculateNormals();
    mesh3.RecalculateBounds();
    // UVs are a planar x,y projection shifted by 0.5, which maps an outline spanning -0.5..0.5
    // onto 0..1. For example, the vertex (-0.5, 0.25) gets UV (0, 0.75). Wall vertices ignore z,
    // so both ends of a wall edge share a UV.
    Vector2[] vector2Array2 = new Vector2[mesh3.vertices.Length];
    for (int index3 = 0; index3 < vector2Array2.Length; ++index3)
      vector2Array2[index3] = new Vector2(mesh3.vertices[index3].x + 0.5f, mesh3.vertices[index3].y + 0.5f);
    mesh3.uv = vector2Array2;
    _Tile.GetComponent<MeshFilter>().mesh = mesh3;
  }

  /// <summary>
  /// Builds one cap at z = -0.5 with walls on every edge and no cap at z = 0.5. It writes the
  /// result into the mesh the tile already holds, instead of replacing it.
  /// </summary>
  public virtual void change_mesh_tile_orig2(GameObject _Tile, Vector2[] v1)
  {
    Mesh mesh = (Mesh) _Tile.GetComponent(typeof (MeshFilter)).GetComponent<MeshFilter>().mesh;
    this._pp.initTriangulator(v1);
    int[] ints = this._pp.Triangulate();
    int[] numArray = new int[ints.Length];
    for (int index = ints.Length - 1; index >= 0; --index)
      numArray[ints.Length - 1 - index] = ints[index];
    Vector2[] vector2Array = new Vector2[v1.Length];
    for (int index = v1.Length - 1; index >= 0; --index)
      vector2Array[v1.Length - 1 - index] = v1[index];
    Vector3[] vector3Array = new Vector3[v1.Length];
    for (int index = 0; index < v1.Length; ++index)
    {
      Vector2 vector2 = v1[index];
      vector3Array[index] = new Vector3(vector2.x, vector2.y, -0.5f);
    }
    Mesh mesh1 = new Mesh();
    mesh1.vertices = vector3Array;
    mesh1.triangles = ints;
    mesh1.RecalculateNormals();
    mesh1.RecalculateBounds();
    Mesh mesh2 = new Mesh();
    // One cap slot plus 2n wall slots. index1 starts at -1 so that the first wall lands in slot 1.
    // For example, with n = 3: the loop fills slots 1–4 and the closing edge fills slots 5 and 6.
    CombineInstance[] combineInstanceArray = new CombineInstance[v1.Length * 2 + 1];
    combineInstanceArray[0].mesh = mesh1;
    int index1 = -1;
    Vector2 preV2 = new Vector2();
    Vector2 curV2 = new Vector2();
    int num = 0;
    System.Collections.IEnumerator enumerator = v1.GetEnumerator();
    while (enumerator.MoveNext())
    {
      curV2 = (Vector2) enumerator.Current;
      if (num != 0)
      {
        combineInstanceArray[index1 + 2].mesh = this._pp.Triangle(new Vector3(preV2.x, preV2.y, 0.5f), new Vector3(curV2.x, curV2.y, 0.5f), new Vector3(curV2.x, curV2.y, -0.5f));
        ++index1;
        combineInstanceArray[index1 + 2].mesh = this._pp.Triangle(new Vector3(preV2.x, preV2.y, 0.5f), new Vector3(curV2.x, curV2.y, -0.5f), new Vector3(preV2.x, preV2.y, -0.5f));
        ++index1;
      }
      preV2 = curV2;
      ++num;
    }
    Vector2 vector2_1 = v1[0];
    combineInstanceArray[index1 + 2].mesh = this._pp.Triangle(new Vector3(preV2.x, preV2.y, 0.5f), new Vector3(vector2_1.x, vector2_1.y, 0.5f), new Vector3(vector2_1.x, vector2_1.y, -0.5f));
    int index2 = index1 + 1;
    combineInstanceArray[index2 + 2].mesh = this._pp.Triangle(new Vector3(preV2.x, preV2.y, 0.5f), new Vector3(vector2_1.x, vector2_1.y, -0.5f), new Vector3(preV2.x, preV2.y, -0.5f));
    mesh2.CombineMeshes(combineInstanceArray, true, false);
    mesh2.RecalculateNormals();
    mesh2.RecalculateBounds();
    // The same shifted projection as the two-sided builder: a vertex at x = 0.5, y = -0.5 gets UV
    // (1, 0).
    Vector2[] vector2Array2 = new Vector2[mesh2.vertices.Length];
    for (int index3 = 0; index3 < vector2Array2.Length; ++index3)
      vector2Array2[index3] = new Vector2(mesh2.vertices[index3].x + 0.5f, mesh2.vertices[index3].y + 0.5f);
    // The mesh is cleared before the new data goes in, so the new vertex array never sits beside
    // index data that points past its end.
    mesh.Clear(false);
    mesh.vertices = mesh2.vertices;
    // Triangles are assigned after vertices, because Unity checks each index against the current
    // vertex count.
    mesh.triangles = mesh2.triangles;
    mesh.normals = mesh2.normals;
    mesh.uv = vector2Array2;
  }

  /// <summary>
  /// The same one-cap-plus-walls shape as change_mesh_tile_orig2. The UVs here are the raw vertex x
  /// and y with no 0.5 shift, so the point (0.25, -0.5) gets UV (0.25, -0.5).
  /// </summary>
  public virtual void change_mesh_tile_orig(GameObject _Tile, Vector2[] v1)
  {
    Mesh mesh = (Mesh) _Tile.GetComponent(typeof (MeshFilter)).GetComponent<MeshFilter>().mesh;
    this._pp.initTriangulator(v1);
    int[] ints = this._pp.Triangulate();
    Vector3[] vector3Array = new Vector3[v1.Length];
    for (int index = 0; index < v1.Length; ++index)
    {
      Vector2 vector2 = v1[index];
      vector3Array[index] = new Vector3(vector2.x, vector2.y, -0.5f);
    }
    Mesh mesh1 = new Mesh();
    mesh1.vertices = vector3Array;
    mesh1.triangles = ints;
    mesh1.RecalculateNormals();
    mesh1.RecalculateBounds();
    Mesh mesh2 = new Mesh();
    CombineInstance[] combineInstanceArray1 = new CombineInstance[v1.Length * 2 + 1];
    combineInstanceArray1[0].mesh = mesh1;
    int index1 = -1;
    Vector2 vector2_2 = new Vector2();
    Vector2 vector2_3 = new Vector2();
    int num1 = 0;
    System.Collections.IEnumerator enumerator = v1.GetEnumerator();
    while (enumerator.MoveNext())
    {
      vector2_3 = (Vector2) enumerator.Current;
      if (num1 != 0)
      {
        combineInstanceArray1[index1 + 2].mesh = this._pp.Triangle(new Vector3(vector2_2.x, vector2_2.y, 0.5f), new Vector3(vector2_3.x, vector2_3.y, 0.5f), new Vector3(vector2_3.x, vector2_3.y, -0.5f));
        ++index1;
        combineInstanceArray1[index1 + 2].mesh = this._pp.Triangle(new Vector3(vector2_2.x, vector2_2.y, 0.5f), new Vector3(vector2_3.x, vector2_3.y, -0.5f), new Vector3(vector2_2.x, vector2_2.y, -0.5f));
        ++index1;
      }
      vector2_2 = vector2_3;
      ++num1;
    }
    Vector2 vector2_4 = v1[0];
    combineInstanceArray1[index1 + 2].mesh = this._pp.Triangle(new Vector3(vector2_2.x, vector2_2.y, 0.5f), new Vector3(vector2_4.x, vector2_4.y, 0.5f), new Vector3(vector2_4.x, vector2_4.y, -0.5f));
    int index2 = index1 + 1;
    combineInstanceArray1[index2 + 2].mesh = this._pp.Triangle(new Vector3(vector2_2.x, vector2_2.y, 0.5f), new Vector3(vector2_4.x, vector2_4.y, -0.5f), new Vector3(vector2_2.x, vector2_2.y, -0.5f));
    mesh2.CombineMeshes(combineInstanceArray1, true, false);
    mesh2.RecalculateNormals();
    mesh2.RecalculateBounds();
    Vector2[] vector2Array1 = new Vector2[mesh2.vertices.Length];
    for (int index3 = 0; index3 < vector2Array1.Length; ++index3)
      vector2Array1[index3] = new Vector2(mesh2.vertices[index3].x, mesh2.vertices[index3].y);
    mesh1.RecalculateNormals();
    mesh1.RecalculateBounds();
    mesh.Clear();
    mesh.vertices = mesh2.vertices;
    mesh.triangles = mesh2.triangles;
    mesh.normals = mesh2.normals;
    mesh.uv = vector2Array1;
  }

  /// <summary>
  /// Walks the outline backwards to build the side walls, then closes the loop with the two
  /// triangles for the edge from v1[0] back to the last point.
  /// </summary>
  public virtual void change_mesh_tile1(GameObject _Tile, Vector2[] v1)
  {
    Mesh mesh = (Mesh) _Tile.GetComponent(typeof (MeshFilter)).GetComponent<MeshFilter>().mesh;
    this._pp.initTriangulator(v1);
    int[] ints = this._pp.Triangulate();
    Vector3[] vector3Array = new Vector3[v1.Length];
    for (int index = 0; index < v1.Length; ++index)
    {
      Vector2 vector2 = v1[index];
      vector3Array[index] = new Vector3(vector2.x, vector2.y, -0.5f);
    }
    Mesh mesh1 = new Mesh();
    mesh1.vertices = vector3Array;
    mesh1.triangles = ints;
    mesh1.RecalculateNormals();
    mesh1.RecalculateBounds();
    Mesh mesh2 = new Mesh();
    CombineInstance[] combineInstanceArray1 = new CombineInstance[v1.Length * 2 + 1];
    combineInstanceArray1[0].mesh = mesh1;
    int index1 = -1;
    Vector2 vector2_2 = new Vector2();
    Vector2 vector2_3 = new Vector2();
    int num1 = 0;
    // At each step vector2_3 holds the point visited just before, which is the next higher index,
    // so every wall joins v1[i+1] to v1[i].
    for (int index2 = v1.Length - 1; index2 >= 0; --index2)
    {
      vector2_2 = v1[index2];
      if (num1 != 0)
      {
        combineInstanceArray1[index1 + 2].mesh = this._pp.Triangle(new Vector3(vector2_3.x, vector2_3.y, -0.5f), new Vector3(vector2_2.x, vector2_2.y, -0.5f), new Vector3(vector2_2.x, vector2_2.y, 0.5f));
        ++index1;
        combineInstanceArray1[index1 + 2].mesh = this._pp.Triangle(new Vector3(vector2_3.x, vector2_3.y, -0.5f), new Vector3(vector2_2.x, vector2_2.y, 0.5f), new Vector3(vector2_3.x, vector2_3.y, 0.5f));
        ++index1;
      }
      vector2_3 = vector2_2;
      ++num1;
    }
    // After the loop vector2_3 is v1[0], so this pair of triangles joins v1[0] to the last point.
    vector2_2 = v1[v1.Length - 1];
    combineInstanceArray1[index1 + 2].mesh = this._pp.Triangle(new Vector3(vector2_3.x, vector2_3.y, -0.5f), new Vector3(vector2_2.x, vector2_2.y, -0.5f), new Vector3(vector2_2.x, vector2_2.y, 0.5f));
    int index3 = index1 + 1;
    combineInstanceArray1[index3 + 2].mesh = this._pp.Triangle(new Vector3(vector2_3.x, vector2_3.y, -0.5f), new Vector3(vector2_2.x, vector2_2.y, 0.5f), new Vector3(vector2_3.x, vector2_3.y, 0.5f));
    mesh2.CombineMeshes(combineInstanceArray1, true, false);
    mesh2.RecalculateNormals();
    mesh2.RecalculateBounds();
    Vector2[] vector2Array = new Vector2[mesh2.vertices.Length];
    for (int index2 = 0; index2 < vector2Array.Length; ++index2)
      vector2Array[index2] = new Vector2(mesh2.vertices[index2].x, mesh2.vertices[index2].y);
    mesh.Clear();
    mesh.vertices = mesh2.vertices;
    mesh.triangles = mesh2.triangles;
    mesh.normals = mesh2.normals;
    mesh.uv = vector2Array;
  }

  /// <summary>
  /// Builds only the flat cap at z = -0.5, with no walls, and uses the unshifted x,y as UVs.
  /// </summary>
  public virtual void change_mesh_tile2(GameObject _Tile, Vector2[] v1)
  {
    Mesh mesh = (Mesh) _Tile.GetComponent(typeof (MeshFilter)).GetComponent<MeshFilter>().mesh;
    this._pp.initTriangulator(v1);
    int[] ints = this._pp.Triangulate();
    Vector3[] vector3Array = new Vector3[v1.Length];
    for (int index = 0; index < v1.Length; ++index)
    {
      Vector2 vector2 = v1[index];
      vector3Array[index] = new Vector3(vector2.x, vector2.y, -0.5f);
    }
    Mesh mesh1 = new Mesh();
    mesh1.vertices = vector3Array;
    mesh1.triangles = ints;
    mesh1.RecalculateNormals();
    mesh1.RecalculateBounds();
    Vector2[] vector2Array = new Vector2[mesh1.vertices.Length];
    for (int index = 0; index < vector2Array.Length; ++index)
      vector2Array[index] = new Vector2(mesh1.vertices[index].x, mesh1.vertices[index].y);
    mesh.Clear();
    mesh.vertices = mesh1.vertices;
    mesh.triangles = mesh1.triangles;
    mesh.normals = mesh1.normals;
    mesh.uv = vector2Array;
  }

  /// <summary>
  /// Builds a flat cap on the XZ plane at y = 0, mapping each outline point (x, y) to (x, 0, y). It
  /// takes its UVs from x and z and tints the tile's material gray.
  /// </summary>
  public virtual void change_mesh_plane(GameObject _Tile, Vector2[] v1)
  {
    _Tile.GetComponent<Renderer>().material.color = Color.gray;
    Mesh mesh = (Mesh) _Tile.GetComponent(typeof (MeshFilter)).GetComponent<MeshFilter>().mesh;
    this._pp.initTriangulator(v1);
    int[] ints = this._pp.Triangulate();
    Vector3[] vector3Array = new Vector3[v1.Length];
    for (int index = 0; index < v1.Length; ++index)
    {
      Vector2 vector2 = v1[index];
      vector3Array[index] = new Vector3(vector2.x, 0, vector2.y);
    }
    Mesh mesh1 = new Mesh();
    mesh1.vertices = vector3Array;
    mesh1.triangles = ints;
    mesh1.RecalculateNormals();
    mesh1.RecalculateBounds();
    Vector2[] vector2Array = new Vector2[mesh1.vertices.Length];
    for (int index = 0; index < vector2Array.Length; ++index)
      vector2Array[index] = new Vector2(mesh1.vertices[index].x, mesh1.vertices[index].z);
    mesh.Clear();
    mesh.vertices = mesh1.vertices;
    mesh.triangles = mesh1.triangles;
    mesh.normals = mesh1.normals;
    mesh.uv = vector2Array;
  }

  /// <summary>
  /// A linear search of rect that uses Vector2's == operator, which in Unity also treats nearly
  /// equal vectors as equal. On an empty rect it returns false.
  /// </summary>
  public virtual bool is_memberV2(Vector2 point)
  {
    IEnumerator enumerator = UnityRuntimeServices.GetEnumerator((object) this.rect);
    while (enumerator.MoveNext())
    {
      Vector2 vector2 = (Vector2) enumerator.Current;
      if (point == vector2)
        return true;
    }
    return false;
  }

  /// <summary>
  /// Collects the distinct points of every triangle that lies entirely in the z plane of the mesh's
  /// first triangle. The points go into rect in the order they are first met, which need not be
  /// outline order. The mesh must have at least one triangle, or triangles[0] throws.
  /// </summary>
  public virtual Array RectOfMesh_cube(GameObject _item)
  {
    ((System.Collections.CollectionBase) this.rect).Clear();
    Mesh mesh = (Mesh) _item.GetComponent(typeof (MeshFilter)).GetComponent<MeshFilter>().mesh;
    Vector3[] vertices = mesh.vertices;
    int[] triangles = mesh.triangles;
    // The first triangle's first vertex decides which plane is kept. A wall triangle spans both z
    // values, so it fails the test below.
    Vector3 vector3_1 = vertices[triangles[0]];
    float z = vector3_1.z;
    for (int index = 0; index < mesh.triangles.Length; index += 3)
    {
      Vector3 vector3_2 = vertices[triangles[index + 0]];
      // Only localScale and localPosition are applied; rotation and parent transforms are not. For
      // example, with scale x = 2, position x = 1 and vertex x = 0.5, the result is 2.
      vector3_2.x = (float) ((double) vector3_2.x * (double) _item.transform.localScale.x + (double) _item.transform.localPosition.x);
      vector3_2.y = (float) ((double) vector3_2.y * (double) _item.transform.localScale.y + (double) _item.transform.localPosition.y);
      Vector3 vector3_3 = vertices[triangles[index + 1]];
      vector3_3.x = (float) ((double) vector3_3.x * (double) _item.transform.localScale.x + (double) _item.transform.localPosition.x);
      vector3_3.y = (float) ((double) vector3_3.y * (double) _item.transform.localScale.y + (double) _item.transform.localPosition.y);
      Vector3 vector3_4 = vertices[triangles[index + 2]];
      vector3_4.x = (float) ((double) vector3_4.x * (double) _item.transform.localScale.x + (double) _item.transform.localPosition.x);
      vector3_4.y = (float) ((double) vector3_4.y * (double) _item.transform.localScale.y + (double) _item.transform.localPosition.y);
      // The comparison is exact on the untransformed z, so a vertex that differs from the
      // reference only by rounding is left out.
      if ((double) vector3_2.z == (double) z && (double) vector3_3.z == (double) z && (double) vector3_4.z == (double) z)
      {
        // Each corner is checked against rect before it is pushed, so a point shared by several
        // cap triangles is stored once.
        if (!this.is_memberV2(new Vector2(vector3_2.x, vector3_2.y)))
          this.rect.Push((object) new Vector2(vector3_2.x, vector3_2.y));
        if (!this.is_memberV2(new Vector2(vector3_3.x, vector3_3.y)))
          this.rect.Push((object) new Vector2(vector3_3.x, vector3_3.y));
        if (!this.is_memberV2(new Vector2(vector3_4.x, vector3_4.y)))
          this.rect.Push((object) new Vector2(vector3_4.x, vector3_4.y));
      }
    }
    Debug.Log((object) RuntimeServices.op_Addition("RectOfMesh  rect.length=", (object) this.rect.length));
    IEnumerator enumerator = UnityRuntimeServices.GetEnumerator((object) this.rect);
    while (enumerator.MoveNext())
    {
      Vector2 vector2 = (Vector2) enumerator.Current;
      Debug.Log((object) RuntimeServices.op_Addition("RectOfMesh  v2=", (object) vector2));
      // Update writes the unchanged value back into rect, so this logging loop leaves rect as it
      // was.
      UnityRuntimeServices.Update(enumerator, (object) vector2);
    }
    // The return value is the rect field itself. The next call to either RectOfMesh method clears
    // and refills the same collection a caller may still hold.
    return this.rect;
  }

  /// <summary>
  /// The XZ counterpart of RectOfMesh_cube, used for meshes like those from change_mesh_plane. It
  /// keeps triangles that share the first triangle's y, scales and offsets x and z, and stores (x,
  /// z) points in rect.
  /// </summary>
  public virtual Array RectOfMesh_plane(GameObject _item)
  {
    ((System.Collections.CollectionBase) this.rect).Clear();
    Mesh mesh = (Mesh) _item.GetComponent(typeof (MeshFilter)).GetComponent<MeshFilter>().mesh;
    Vector3[] vertices = mesh.vertices;
    int[] triangles = mesh.triangles;
    Debug.Log((object) RuntimeServices.op_Addition("  vertices.Length=", (object) vertices.Length));
    Debug.Log((object) RuntimeServices.op_Addition("  triangles.Length=", (object) triangles.Length));
    Vector3 vector3_1 = vertices[triangles[0]];
    // Exact equality on the untransformed y chooses the plane, just as z does in the cube version.
    float y = vector3_1.y;
    for (int index = 0; index < mesh.triangles.Length; index += 3)
    {
      Vector3 vector3_2 = vertices[triangles[index + 0]];
      vector3_2.x = (float) ((double) vector3_2.x * (double) _item.transform.localScale.x + (double) _item.transform.localPosition.x);
      vector3_2.z = (float) ((double) vector3_2.z * (double) _item.transform.localScale.z + (double) _item.transform.localPosition.z);
      Vector3 vector3_3 = vertices[triangles[index + 1]];
      vector3_3.x = (float) ((double) vector3_3.x * (double) _item.transform.localScale.x + (double) _item.transform.localPosition.x);
      vector3_3.z = (float) ((double) vector3_3.z * (double) _item.transform.localScale.z + (double) _item.transform.localPosition.z);
      Vector3 vector3_4 = vertices[triangles[index + 2]];
      vector3_4.x = (float) ((double) vector3_4.x * (double) _item.transform.localScale.x + (double) _item.transform.localPosition.x);
      vector3_4.z = (float) ((double) vector3_4.z * (double) _item.transform.localScale.z + (double) _item.transform.localPosition.z);
      if ((double) vector3_2.y == (double) y && (double) vector3_3.y == (double) y && (double) vector3_4.y == (double) y)
      {
        if (!this.is_memberV2(new Vector2(vector3_2.x, vector3_2.z)))
          this.rect.Push((object) new Vector2(vector3_2.x, vector3_2.z));
        if (!this.is_memberV2(new Vector2(vector3_3.x, vector3_3.z)))
          this.rect.Push((object) new Vector2(vector3_3.x, vector3_3.z));
        if (!this.is_memberV2(new Vector2(vector3_4.x, vector3_4.z)))
          this.rect.Push((object) new Vector2(vector3_4.x, vector3_4.z));
      }
    }
    Debug.Log((object) RuntimeServices.op_Addition("RectOfMesh  rect.length=", (object) this.rect.length));
    IEnumerator enumerator = UnityRuntimeServices.GetEnumerator((object) this.rect);
    while (enumerator.MoveNext())
    {
      Vector2 vector2 = (Vector2) enumerator.Current;
      Debug.Log((object) RuntimeServices.op_Addition("RectOfMesh  v2=", (object) vector2));
      UnityRuntimeServices.Update(enumerator, (object) vector2);
    }
    return this.rect;
  }

  /// <summary>
  /// Rebuilds MenuTile from scratch with one TileInMenuData per entry of list_plitka, in order. A
  /// failing parse throws mid-loop, leaving is_create_menu false and MenuTile only partly filled.
  /// </summary>
  public virtual void create_menu()
  {
    this.mainObject.is_create_menu = false;
    ((System.Collections.CollectionBase) this.mainObject.MenuTile).Clear();
    int num = 0;
    Array array = new Array();
    // num indexes list_texture_menu_item and list_normalmap in step with list_plitka, so both must
    // be at least as long as list_plitka.
    IEnumerator enumerator = UnityRuntimeServices.GetEnumerator((object) this.mainObject.list_plitka);
    while (enumerator.MoveNext())
    {
      object current1 = enumerator.Current;
      if (!(current1 is string))
        current1 = RuntimeServices.Coerce(current1, typeof (string));
      string str = (string) current1;
      object current2 = this.mainObject.list_texture_menu_item[num];
      if (!(current2 is Texture2D))
        current2 = RuntimeServices.Coerce(current2, typeof (Texture2D));
      Texture2D texture2D1 = (Texture2D) current2;
      object current3 = this.mainObject.list_normalmap[num];
      if (!(current3 is Texture2D))
        current3 = RuntimeServices.Coerce(current3, typeof (Texture2D));
      Texture2D texture2D2 = (Texture2D) current3;
      ((System.Collections.CollectionBase) array).Clear();
      // The texture name carries the tile data as '*'-separated fields. This method reads fields 4
      // to 14, and field 16 when it is present.
      array = this._pp.toArray(((UnityEngine.Object) texture2D1).name, "*");
      TileInMenuData tileInMenuData = new TileInMenuData();
      // An empty field 8 gives tip 0; otherwise it must parse as an integer.
      if (!RuntimeServices.EqualityOperator((object) array[8], (object) string.Empty))
      {
        TileInMenu iUser = ((TileInMenuData) tileInMenuData)._iUser;
        object obj = array[8];
        if (!(obj is string))
          obj = RuntimeServices.Coerce(obj, typeof (string));
        ((TileInMenu) iUser).tip = int.Parse((string) obj);
      }
      else
        tileInMenuData._iUser.tip = 0;
      TileInMenu iUser1 = ((TileInMenuData) tileInMenuData)._iUser;
      object obj1 = array[5];
      if (!(obj1 is string))
        obj1 = RuntimeServices.Coerce(obj1, typeof (string));
      // Fields 5, 6 and 7 are divided by 100 into the size vector, so "60" becomes 0.6. They are
      // parsed with the invariant culture, so the decimal separator is always '.'.
      float x = float.Parse((string) obj1, System.Globalization.CultureInfo.InvariantCulture) / 100f;
      object obj2 = array[6];
      if (!(obj2 is string))
        obj2 = RuntimeServices.Coerce(obj2, typeof (string));
      float y = float.Parse((string) obj2, System.Globalization.CultureInfo.InvariantCulture) / 100f;
      object obj3 = array[7];
      if (!(obj3 is string))
        obj3 = RuntimeServices.Coerce(obj3, typeof (string));
      double num1 = (double) float.Parse((string) obj3, System.Globalization.CultureInfo.InvariantCulture);
      ((TileInMenu) iUser1).size = new Vector3(x, y, (float) num1 / 100f);
      ((TileInMenuData) tileInMenuData)._iUser.manufacturer = this.mainObject.active_manufacturer;
      ((TileInMenuData) tileInMenuData)._iUser.collection = this.mainObject.active_collection;
      TileInMenu iUser2 = ((TileInMenuData) tileInMenuData)._iUser;
      object obj4 = array[4];
      if (!(obj4 is string))
        obj4 = RuntimeServices.Coerce(obj4, typeof (string));
      ((TileInMenu) iUser2).name = (string) obj4;
      tileInMenuData._iUser.tex = texture2D1;
      ((UnityEngine.Object) tileInMenuData._iUser.tex).name = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition((object) tileInMenuData._iUser.tip, "*"), (object) tileInMenuData._iUser.size.x.ToString(System.Globalization.CultureInfo.InvariantCulture)), "*"), (object) tileInMenuData._iUser.size.y.ToString(System.Globalization.CultureInfo.InvariantCulture)), "*");
      TileInMenu iUser3 = ((TileInMenuData) tileInMenuData)._iUser;
      object obj5 = array[13];
      if (!(obj5 is string))
        obj5 = RuntimeServices.Coerce(obj5, typeof (string));
      ((TileInMenu) iUser3).metallic = float.Parse((string) obj5, System.Globalization.CultureInfo.InvariantCulture);
      TileInMenu iUser4 = ((TileInMenuData) tileInMenuData)._iUser;
      object obj6 = array[14];
      if (!(obj6 is string))
        obj6 = RuntimeServices.Coerce(obj6, typeof (string));
      ((TileInMenu) iUser4).smoothness = float.Parse((string) obj6, System.Globalization.CultureInfo.InvariantCulture);
      tileInMenuData._iUser.NormalMap = texture2D2;
      // create_material is called once tex, metallic, smoothness and NormalMap are set, but before
      // par1–par4 and price, so it cannot see those later values.
      tileInMenuData._iUser.mat = this.mainObject.create_material(tileInMenuData);
      TileInMenu iUser5 = ((TileInMenuData) tileInMenuData)._iUser;
      object obj7 = array[9];
      if (!(obj7 is string))
        obj7 = RuntimeServices.Coerce(obj7, typeof (string));
      ((TileInMenu) iUser5).par1 = float.Parse((string) obj7, System.Globalization.CultureInfo.InvariantCulture);
      TileInMenu iUser6 = ((TileInMenuData) tileInMenuData)._iUser;
      object obj8 = array[10];
      if (!(obj8 is string))
        obj8 = RuntimeServices.Coerce(obj8, typeof (string));
      ((TileInMenu) iUser6).par2 = float.Parse((string) obj8, System.Globalization.CultureInfo.InvariantCulture);
      TileInMenu iUser7 = ((TileInMenuData) tileInMenuData)._iUser;
      object obj9 = array[11];
      if (!(obj9 is string))
        obj9 = RuntimeServices.Coerce(obj9, typeof (string));
      ((TileInMenu) iUser7).par3 = float.Parse((string) obj9, System.Globalization.CultureInfo.InvariantCulture);
      TileInMenu iUser8 = ((TileInMenuData) tileInMenuData)._iUser;
      object obj10 = array[12];
      if (!(obj10 is string))
        obj10 = RuntimeServices.Coerce(obj10, typeof (string));
      ((TileInMenu) iUser8).par4 = float.Parse((string) obj10, System.Globalization.CultureInfo.InvariantCulture);
      // Price is optional. When the name has fewer than 17 fields, or field 16 is empty, price
      // becomes 0.
      if (array.length >= 17 && !RuntimeServices.EqualityOperator((object) array[16], (object) string.Empty))
      {
        TileInMenu iUser9 = ((TileInMenuData) tileInMenuData)._iUser;
        object obj11 = array[16];
        if (!(obj11 is string))
          obj11 = RuntimeServices.Coerce(obj11, typeof (string));
        ((TileInMenu) iUser9).price = float.Parse((string) obj11, System.Globalization.CultureInfo.InvariantCulture);
      }
      else
        tileInMenuData._iUser.price = 0;
      tileInMenuData._iUser.number_menu = num;
      // create_mesh runs only after every field, including price and number_menu, has been filled
      // in.
      tileInMenuData._iUser.conturMesh = this.create_mesh(tileInMenuData);
      this.mainObject.MenuTile.Push((object) tileInMenuData);
      ++num;
    }
  }

  /// <summary>
  /// Cuts the main texture name of each menu item's material back to its first three fields. A name
  /// like "2*0.6*0.3*5*" becomes "2*0.6*0.3*", which drops anything added after the size, such as
  /// the slot number that add_ListUseTile appends.
  /// </summary>
  public virtual void clear_tex_name_menu()
  {
    IEnumerator enumerator = UnityRuntimeServices.GetEnumerator((object) this.mainObject.MenuTile);
    while (enumerator.MoveNext())
    {
      object current2 = enumerator.Current;
      if (!(current2 is TileInMenuData))
        current2 = RuntimeServices.Coerce(current2, typeof (TileInMenuData));
      TileInMenuData current1 = (TileInMenuData) current2;
      // The split must give at least three fields, because array[0] to array[2] are read
      // unguarded.
      Array array = this._pp.toArray(((UnityEngine.Object) current1._iUser.mat.mainTexture).name, "*");
      UnityRuntimeServices.Update(enumerator, (object) current1);
      ((UnityEngine.Object) current1._iUser.mat.mainTexture).name = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition((object) array[0], "*"), (object) array[1]), "*"), (object) array[2]), "*");
      UnityRuntimeServices.Update(enumerator, (object) current1);
    }
  }

  /// <summary>
  /// Returns the tile's position in ListUseTile and adds the tile there if find_num_ListUseTile
  /// reports -1.
  /// </summary>
  public virtual int add_ListUseTile(TileInMenuData myTileInMenuData)
  {
    // This push happens on every call, so a tile that is already listed still adds its texture to
    // list_texture_menu_item_active again.
    this.mainObject.list_texture_menu_item_active.Push((object) myTileInMenuData._iUser.tex);
    int num1 = this.find_num_ListUseTile(myTileInMenuData);
    if (num1 == -1)
    {
      this.mainObject.ListUseTile.Push((object) myTileInMenuData);
      int num2 = this.mainObject.ListUseTile.length - 1;
      // The slot number is appended only when the name splits into fewer than 4 parts, so a name
      // that already carries a slot is not extended. For example, "2*0.6*0.3*" added as the third
      // entry becomes "2*0.6*0.3*2*".
      if (this._pp.toArray(((UnityEngine.Object) myTileInMenuData._iUser.tex).name, "*").length < 4)
        ((UnityEngine.Object) myTileInMenuData._iUser.tex).name = RuntimeServices.op_Addition(((UnityEngine.Object) myTileInMenuData._iUser.tex).name, RuntimeServices.op_Addition((object) num2, "*"));
      return num2;
    }
    return num1;
  }
}
