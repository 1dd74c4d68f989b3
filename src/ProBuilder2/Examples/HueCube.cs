using UnityEngine;
using ProBuilder2.Common;

namespace ProBuilder2.Examples
{
	/**
	 *	\brief Iterates the vertex colors of a probuilder cube.
	 */
	public class HueCube : MonoBehaviour
	{
		private pb_Object pb;

		private void Start()
		{
			// get a reference to the probuilder mesh.
			pb = pb_ShapeGenerator.CubeGenerator(Vector3.one);

			// A cube will have 6 distinct color groups. Generate a color for
			// each of the 6 colors.
			int dColors = pb.sharedIndices.Length;
			// One hue per shared-index group, spaced evenly around the colour circle: with 6
			// groups the hues are 0, 60, 120, 180, 240 and 300 degrees.
			Color[] colors = new Color[dColors];
			for(int i = 0; i < dColors; i++)
				colors[i] = HSVtoRGB( (float)i/dColors * 360f, 1f, 1f );

			// Get a unity copy of the color array
			Color[] unityColors = pb.colors;

			// Loop through the sharedIndices (each quad, so 6 in total for a cube).
			// the 'array' is an array of indices that are coincident (each quad has
			// 4 indices, because the vertices are unique).  So First we index the 6
			// possible quads, and then loop through each of their indices (4 each).
			//
			// What this does is sets every color in a quad to the same value - in this
			// case the i'th color in the colors array.
			for(int i = 0; i < pb.sharedIndices.Length; i++)
			{
				foreach(int index in pb.sharedIndices[i].array)
					unityColors[index] = colors[i];
			}

			// Apply the colors
			pb.SetColors(unityColors);

			// Finally, refresh the pb_Object's indices, triangles, and collisions.
			pb.Refresh();
		}

		// This function borrowed from the following stackoverflow user response:
		// http://stackoverflow.com/questions/359612/how-to-change-rgb-color-to-hsv#362158
		private static Color HSVtoRGB(float h, float s, float v) {
			// With zero saturation the hue has no effect, so the result is a grey of brightness v.
			if (s == 0f)
				return new Color(v,v,v,1f);

			// Maps 0..360 onto six 60-degree sectors; for example 150 degrees gives h = 2.5,
			// sector i = 2 and fraction f = 0.5.
			h /= 60f; // sector 0 to 5
			int i = (int)Mathf.Floor(h);

			float R, G, B;

	        float f = h - i; // fractional part of h
			float p = v * ( 1f - s );
			float q = v * ( 1f - s * f );
			float t = v * ( 1f - s * ( 1f - f ) );

			switch(i)
			{
				case 0: R = v; G = t; B = p; break;
				case 1: R = q; G = v; B = p; break;
				case 2: R = p; G = v; B = t; break;
				case 3: R = p; G = q; B = v; break;
				case 4: R = t; G = p; B = v; break;
				// Start only passes hues below 360, so i stays within 0..5 and this branch handles
				// sector 5.
				default:		// case 5:
						R = v; G = p; B = q; break;
			}

			return new Color(R,G,B,1f);
		}
	}
}
