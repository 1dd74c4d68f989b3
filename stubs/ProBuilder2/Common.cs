// A small working replacement of the ProBuilder2.Common calls that HueCube and HighlightNearestFace
// make, written from those callers: real quad geometry and vertex colours, handed to a Mesh to draw.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace ProBuilder2.Common
{
    public enum Axis { Up }

    public static class pb_Constant
    {
        public static readonly Material DefaultMaterial = new Material();
    }

    /// <summary>A quad: two triangles over four vertices of its own.</summary>
    public class pb_Face
    {
        public int[] indices;
        public int[] distinctIndices;
        public Material material;
    }

    /// <summary>Indices of vertices that belong together: here the four of one quad.</summary>
    public class pb_IndexGroup
    {
        public int[] array;
    }

    public class pb_Object : Component
    {
        public pb_Face[] faces;
        public Vector3[] vertices;
        public pb_IndexGroup[] sharedIndices;
        Color[] vertexColors;

        /// <summary>What is drawn: ToMesh builds it all white, Refresh and RefreshColors colour it.</summary>
        public readonly Mesh mesh = new Mesh();

        /// <summary>A copy of the vertex colours.</summary>
        public Color[] colors => (Color[])vertexColors.Clone();

        public void SetFaceMaterial(pb_Face[] faces, Material material)
        {
            foreach (var face in faces)
                face.material = material;
        }

        public void SetFaceColor(pb_Face face, Color color)
        {
            foreach (int i in face.distinctIndices)
                vertexColors[i] = color;
        }

        public void SetColors(Color[] colors) => vertexColors = (Color[])colors.Clone();

        public void ToMesh()
        {
            mesh.vertices = (Vector3[])vertices.Clone();
            mesh.triangles = faces.SelectMany(f => f.indices).ToArray();
            mesh.colors = Enumerable.Repeat(Color.white, vertices.Length).ToArray();
        }

        public void Refresh() => RefreshColors();

        public void RefreshColors() => mesh.colors = colors;
    }

    public static class pb_ShapeGenerator
    {
        /// <summary>A flat plane in X-Z centred on its origin, facing up (Up is the only axis here).</summary>
        public static pb_Object PlaneGenerator(float width, float height, int widthSegments, int heightSegments, Axis axis, bool doubleSided)
        {
            var quads = new List<Vector3[]>();
            float w = width / widthSegments, h = height / heightSegments;
            for (int i = 0; i < widthSegments; i++)
                for (int j = 0; j < heightSegments; j++)
                {
                    float x = i * w - width / 2, z = j * h - height / 2;
                    var quad = new[] { new Vector3(x, 0, z), new Vector3(x, 0, z + h), new Vector3(x + w, 0, z + h), new Vector3(x + w, 0, z) };
                    quads.Add(quad);
                    if (doubleSided)
                        quads.Add(quad.Reverse().ToArray());
                }
            return Build("Plane", quads);
        }

        /// <summary>A cube centred on its origin: six quads, two for each axis.</summary>
        public static pb_Object CubeGenerator(Vector3 size)
        {
            var quads = new List<Vector3[]>();
            var corners = new[] { (-1, -1), (-1, 1), (1, 1), (1, -1) };
            for (int axis = 0; axis < 3; axis++)
                foreach (int side in new[] { -1, 1 })
                    quads.Add(corners.Select(c => Corner(size, axis, side, c.Item1, c.Item2)).ToArray());
            return Build("Cube", quads);
        }

        static Vector3 Corner(Vector3 size, int axis, int side, int u, int v)
        {
            var p = new float[3];
            p[axis] = side;
            p[(axis + 1) % 3] = side * u;
            p[(axis + 2) % 3] = v;
            return new Vector3(p[0] * size.x / 2, p[1] * size.y / 2, p[2] * size.z / 2);
        }

        static pb_Object Build(string name, List<Vector3[]> quads)
        {
            var pb = new GameObject(name).AddComponent<pb_Object>();
            pb.vertices = quads.SelectMany(q => q).ToArray();
            pb.faces = quads.Select((q, n) => new pb_Face
            {
                distinctIndices = new[] { 4 * n, 4 * n + 1, 4 * n + 2, 4 * n + 3 },
                indices = new[] { 4 * n, 4 * n + 1, 4 * n + 2, 4 * n, 4 * n + 2, 4 * n + 3 },
            }).ToArray();
            pb.sharedIndices = pb.faces.Select(f => new pb_IndexGroup { array = f.distinctIndices }).ToArray();
            pb.SetColors(Enumerable.Repeat(Color.white, pb.vertices.Length).ToArray());
            pb.ToMesh();
            return pb;
        }
    }
}
