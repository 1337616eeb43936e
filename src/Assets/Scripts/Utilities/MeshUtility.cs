/*
 * Builds simple meshes and measures or merges meshes of existing objects. CreatePlane makes a
 * one-unit quad lying in the XZ plane whose pivot is moved to a chosen edge or corner, Flip
 * mirrors a mesh across X, and GetBounds feeds GetSize, which merges world-space bounds into one
 * size. CombineChildren bakes every child mesh into one mesh on the parent, requires a single
 * shared material, and then hides the children. The quad data and default material are static and
 * shared by every plane created.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class MeshUtility
{
    /// <summary>
    /// The enum values double as multipliers of a half-unit offset in CreatePlane, so only -1, 0
    /// and 1 are meaningful.
    /// </summary>
    public enum HorizontalAnchor : short
    {
        Left = -1,
        Center = 0,
        Right = 1,
    }
    public enum VerticalAnchor : short
    {
        Bottom = -1,
        Center = 0,
        Top = 1,
    }

    /// <summary>
    /// Corners of a unit square centred on the origin in the XZ plane, in the order top-left,
    /// top-right, bottom-right, bottom-left when seen from above.
    /// </summary>
    private static readonly Vector3[] PLANE_VERTICES = new Vector3[]
    {
        new Vector3(-0.5f, 0.0f, 0.5f),
        new Vector3( 0.5f, 0.0f, 0.5f),
        new Vector3( 0.5f, 0.0f,-0.5f),
        new Vector3(-0.5f, 0.0f,-0.5f),
    };
    /// <summary>
    /// The Vector3 literals are implicitly converted to Vector2, dropping the zero z.
    /// </summary>
    private static readonly Vector2[] PLANE_UV = new Vector2[]
    {
        new Vector3(0, 1),
        new Vector3(1, 1),
        new Vector3(1, 0),
        new Vector3(0, 0),
    };
    /// <summary>
    /// Triangles (0,1,3) and (3,1,2) run clockwise seen from +Y, so the front face points up,
    /// matching the normals set in CreatePlane.
    /// </summary>
    private static readonly int[] PLANE_INDICES = new int[]
    {
        0, 1, 3, 3, 1, 2,
    };
    /// <summary>
    /// Created once when the class is first used and assigned as sharedMaterial, so every plane
    /// uses this same instance.
    /// </summary>
    private static readonly Material DEFAULT_MATERIAL = new Material(Shader.Find("Unlit/Texture"));

    #region Planes
    public static GameObject CreatePlane(MeshUtility.HorizontalAnchor hAnchor, MeshUtility.VerticalAnchor vAnchor, bool addCollider)
    {
        GameObject plane = new GameObject("Plane");

        // Subtracting this offset moves the pivot to the anchored edge: with Left the offset x is
        // -0.5, so vertex x values -0.5 and 0.5 become 0 and 1, putting the left edge at the
        // origin; vAnchor acts on z, so Top yields z from -1 to 0.
        Vector3 anchorOffset = new Vector3((short)hAnchor * 0.5f, 0.0f, (short)vAnchor * 0.5f);

        MeshFilter meshFilter = plane.AddComponent<MeshFilter>();
        MeshRenderer meshRenderer = plane.AddComponent<MeshRenderer>();
        Mesh mesh = new Mesh()
        {
            vertices = PLANE_VERTICES.Select(vertex => vertex - anchorOffset).ToArray(),
            uv = PLANE_UV,
            triangles = PLANE_INDICES,
            normals = IEnumerableExtensions.Repeat(Vector3.up, PLANE_VERTICES.Length).ToArray(),
        };
        mesh.Optimize();
        mesh.RecalculateBounds();
        meshFilter.sharedMesh = mesh;
        meshRenderer.sharedMaterial = DEFAULT_MATERIAL;

        if (addCollider)
            plane.AddComponent<BoxCollider>();

        return plane;
    }
    #endregion

    /// <summary>
    /// Mirroring x reverses each triangle's winding, so the index array is reversed to restore it:
    /// (0,1,3,3,1,2) becomes (2,1,3,3,1,0), and each triangle keeps its vertices but in the
    /// opposite order. The source mesh is left unchanged.
    /// </summary>
    public static Mesh Flip(this Mesh mesh)
    {
        Util.AssertTrue(mesh != null, "'mesh' must be non-null");

        Mesh flippedMesh = new Mesh()
        {
            vertices = mesh.vertices.Select(vertex => new Vector3(-vertex.x, vertex.y, vertex.z)).ToArray(),
            uv = mesh.uv,
            normals = mesh.normals.Select(normal => new Vector3(-normal.x, normal.y, normal.z)).ToArray(),
            triangles = mesh.triangles.Reverse().ToArray()
        };
        flippedMesh.Optimize();
        flippedMesh.RecalculateBounds();
        return flippedMesh;
    }

    /// <summary>
    /// Lazily yields one world-space axis-aligned box per transform that has a MeshFilter with a
    /// mesh; all other transforms yield nothing.
    /// </summary>
    public static IEnumerable<Bounds> GetBounds(IEnumerable<Transform> transforms)
    {
        foreach (Transform t in transforms)
        {
            MeshFilter mf = t.GetComponent<MeshFilter>();
            if (mf == null || mf.sharedMesh == null) continue;

            // Seeding the box at the first vertex with zero size keeps the world origin out of the
            // result, which a default Bounds would include.
            Bounds bounds = new Bounds(t.TransformPoint(mf.sharedMesh.vertices[0]), Vector3.zero);
            
            foreach (Vector3 vertex in mf.sharedMesh.vertices)
                bounds.Encapsulate(t.TransformPoint(vertex));
            
            yield return bounds;
        }
    }

    public static Vector3 GetSize(this GameObject obj, bool recursive, bool includeInactive)
    {
        Util.AssertTrue(obj != null, "'obj' must be non-null");

        // GetComponentsInChildren includes the object's own transform as well as its descendants.
        IEnumerable<Transform> transforms = recursive ? obj.GetComponentsInChildren<Transform>(includeInactive) : obj.transform.AsEnumerable<Transform>();
        Bounds[] bounds = GetBounds(transforms).ToArray();
        // When no transform carries a mesh, the result is a default Bounds, so the size is zero.
        Bounds mergedBounds = bounds.Length > 0 ? bounds[0] : new Bounds();
        for (int i = 1; i < bounds.Length; i++)
        {
            mergedBounds.Encapsulate(bounds[i]);
        }
        return mergedBounds.size;
    }

    /// <summary>
    /// Bakes the meshes under parent into a single mesh on parent, then leaves parent active with
    /// its children deactivated so only the combined mesh renders.
    /// </summary>
    public static void CombineChildren(GameObject parent, bool ignoreSelf, bool includeInactive)
    {
        Util.AssertTrue(parent != null, "'parent' argument must be non-null");

        // The code below relies on the assumption that all MeshRenderers associated with the given parrent object share the same material.
        // Otherwise, CombineMeshes method won't work as expected, merging multiple materials into one.
        Util.AssertTrue(parent.GetComponentsInChildren<MeshRenderer>(includeInactive).Select(mr => mr.sharedMaterial).Where(material => material != null).Distinct().Count() == 1,
                        "Combined meshes must share the same material");

        IEnumerable<MeshFilter> meshFilters = parent.GetComponentsInChildren<MeshFilter>(includeInactive);
        if (ignoreSelf)
        {
            MeshFilter selfMeshFilter = parent.GetComponent<MeshFilter>();
            if (selfMeshFilter != null)
                meshFilters = meshFilters.Except(selfMeshFilter);
        }
                
        // Each part is placed with its localToWorldMatrix, so the combined vertices are in world
        // coordinates.
        CombineInstance[] combine = meshFilters.Select(filter => new CombineInstance() {mesh = filter.sharedMesh, transform = filter.transform.localToWorldMatrix}).ToArray();

        // Get or create a MeshFilter container object
        MeshFilter meshFilter = parent.GetComponent<MeshFilter>();
        if (meshFilter == null)
        {
            meshFilter = parent.AddComponent<MeshFilter>();
            meshFilter.sharedMesh = new Mesh();
        }
        MeshRenderer meshRenderer = parent.GetComponent<MeshRenderer>();
        if (meshRenderer == null)
        {
            meshRenderer = parent.AddComponent<MeshRenderer>();
        }

        // Prepare mesh
        Mesh mesh = meshFilter.sharedMesh = new Mesh();
        mesh.Clear();
        mesh.CombineMeshes(combine);
        mesh.Optimize();
        mesh.RecalculateBounds();

        // Prepare renderer
        IEnumerable<MeshRenderer> renderers = parent.GetComponentsInChildren<MeshRenderer>(includeInactive);
        if (ignoreSelf)
        {
            MeshRenderer selfRenderer = parent.GetComponent<MeshRenderer>();
            if (selfRenderer != null)
                renderers = renderers.Except(selfRenderer);
        }
        // Single throws unless exactly one distinct non-null material remains after excluding the
        // parent's renderer.
        meshRenderer.sharedMaterial = renderers.Select(mr => mr.sharedMaterial).Where(material => material != null).Distinct().Single();

        // Deactivate children
        // Found this hack on the internet: http://answers.unity3d.com/questions/8894/changing-the-parent-object-from-static-to-non-stat.html
        bool in_active_in_inspector = parent.active;
        // Deactivates the parent and every descendant, then the next line restores only the
        // parent's own flag, leaving the children off.
        parent.SetActiveRecursively(false); 
        parent.active = in_active_in_inspector;
    }
}
