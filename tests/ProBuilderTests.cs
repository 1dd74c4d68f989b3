/*
 * Loads the two ProBuilder example scenes and checks the colours that the mesh draws, read through
 * pb.mesh.colors, which the stub sets only in ToMesh, Refresh and RefreshColors. Shape finds the
 * single pb_Object in the scene, and Drawn gives one face's drawn vertex colours.
 */
using System.Linq;
using ProBuilder2.Common;
using UnityEngine;
using Xunit;

public class ProBuilderTests : Play
{
    static pb_Object Shape() => Host.Objects.Select(o => o.GetComponent<pb_Object>()).Single(pb => pb != null);

    static Color[] Drawn(pb_Object pb, pb_Face face) => face.distinctIndices.Select(i => pb.mesh.colors[i]).ToArray();

    [Fact]
    public void HueCubeDrawsItsSixFacesInSixHues()
    {
        Start("HueCube", "");
        var pb = Shape();
        Assert.Equal(
            new[] { "RGBA(1.000, 0.000, 0.000, 1.000)", "RGBA(1.000, 1.000, 0.000, 1.000)", "RGBA(0.000, 1.000, 0.000, 1.000)",
                    "RGBA(0.000, 1.000, 1.000, 1.000)", "RGBA(0.000, 0.000, 1.000, 1.000)", "RGBA(1.000, 0.000, 1.000, 1.000)" },
            pb.faces.Select(f => Assert.Single(Drawn(pb, f).Distinct()).ToString()));
    }

    [Fact]
    public void OnlyTheFaceNearestTheFollowerIsDrawnBlue()
    {
        Start("HighlightNearestFace", "");
        Assert.Equal("(25.00, 40.00, 0.00) (65.00, 0.00, 0.00)", $"{At("Main Camera").position} {At("Main Camera").localEulerAngles}");
        var pb = Shape();
        Assert.Equal(625, pb.faces.Length);
        Assert.Equal("(25.00, 0.00, 25.00)", pb.transform.position.ToString());
        var follower = At("Follower").position;
        var painted = new System.Collections.Generic.HashSet<pb_Face>();
        for (int frame = 0; frame < 600; frame++)
        {
            var before = follower;
            Then("");
            follower = At("Follower").position;
            Assert.NotEqual(before, follower);
            // Each frame exactly one face must be non-white, with all its vertices blue. Its
            // centre must also lie within 1e-4 of the smallest distance from the follower to any
            // face centre, so ties between faces still pass.
            var face = Assert.Single(pb.faces, f => Drawn(pb, f).Any(c => !c.Equals(Color.white)));
            Assert.All(Drawn(pb, face), c => Assert.Equal(Color.blue, c));
            Assert.True(Vector3.Distance(follower, Program.Centre(pb, face)) <= pb.faces.Min(f => Vector3.Distance(follower, Program.Centre(pb, f))) + 1e-4);
            painted.Add(face);
        }
        // More than one painted face over the 600 frames shows that the highlight moves with the
        // follower.
        Assert.True(painted.Count > 1);
    }
}
