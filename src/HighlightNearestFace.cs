using UnityEngine;
using ProBuilder2.Common;

/**
 *  Highlights the nearest face to a moving object using the Perlin noise
 *  function.
 *
 *  Note that the colorization of the mesh faces is done by setting vertex colors
 *  for each face.
 */
public class HighlightNearestFace : MonoBehaviour
{
	private pb_Object target;						///< Reference to the pb_Object of the mesh to highlight stuff on
	private ProBuilder2.Common.pb_Face nearest;						///< This stores the nearest face on the target mesh

	// Inspector assignable values
	public float travel = 50;	///< How far the game object should travel over the mesh plane
	public float speed = 0.2f;	///< How fast the game object should move

	private void Start()
	{
		// First build a ProBuilder plane object to move about
		target = pb_ShapeGenerator.PlaneGenerator (
			travel,			// width
			travel,			// height
			25, 			// width segments
			25, 			// height segments
			Axis.Up,		// axis
			false			// generate back faces
		);

		// Default faces have Unlit material set, so this changes the material to Diffuse
		target.SetFaceMaterial (target.faces, pb_Constant.DefaultMaterial);
		// Offsets the plane by half of travel on x and z, so with the default 50 it sits at (25,
		// 0, 25), under the follower's path in Update, which spans about 0..travel.
		target.transform.position = new Vector3(travel * .5f, 0f, travel * .5f);

		// The ToMesh function cleans up all the data in our pb_Object and makes
		// it ready to be handed off to a mesh filter or the Refresh() function.
		target.ToMesh();

		// After modifying faces we must call
		// Refresh() on the target, or else the changes
		// won't actually be reflected on the object,
		// and the next time we call ToMesh() changes will
		// be discarded.
		target.Refresh();

		// Camera.main is used without a null check, so the scene needs a camera tagged MainCamera.
		Camera cam = Camera.main;
		cam.transform.position = new Vector3(25, 40, 0);
		cam.transform.localRotation = Quaternion.Euler( new Vector3(65,0,0) );
	}

	// This function is incredibly gross.
	// First it calculates the target points position based on  Perlin noise,
	// then locates the closest face to the target.  That face then gets painted.
	private void Update()
	{
		// Calculate a target position
		float t = Time.time * speed;
		// PerlinNoise returns about 0..1, so x and z stay within about 0..travel. The +1 offset
		// samples a different spot so x and z do not move in lockstep. The height stays fixed at
		// 2.
		Vector3 pos = new Vector3(
			Mathf.PerlinNoise(t,t) * travel,
			2f,
			Mathf.PerlinNoise(t+1f, t+1f) * travel
		);
		// The follower moves before the target check, so it keeps moving even when no plane
		// exists.
		transform.position = pos;

		// If no target is found then Skip this section
		if(target == null)
		{
			Debug.LogWarning("Missing the ProBuilder Mesh target!");
			return;
		}

		// Move the pb_Object position to local space
		Vector3 localPoint = target.transform.InverseTransformPoint(transform.position);

		// Reset the previous nearest face color
		if(nearest != null)
			target.SetFaceColor(nearest, Color.white);

		// Find the nearest face on the Target object
		int len = target.faces.Length;

		// Distance from the current nearest face
		float dist = Mathf.Infinity;
		// Reading faces[0] requires the plane to have at least one face. Because dist starts at
		// Infinity, the first face checked always replaces this seed.
		nearest = target.faces[0];

		// Loop through the faces in a pb_Object and find the closest one to
		// the target.  This could be optimized, for example by culling faces
		// that are further away in one axis than the current 'dist'.  But for
		// the sake of simplicity we'll iterate every face to find the closest
		// as this is just a demo.
		for(int i = 0; i < len; i++)
		{
			// localPoint and pb.vertices are both in the plane's local space, so the distances can
			// be compared without transforming each vertex.
			float faceDist = Vector3.Distance(localPoint, FaceCenter(target, target.faces[i]));
			// Strict less-than keeps the earlier face when two faces are equally close.
			if( faceDist < dist )
			{
				dist = faceDist;
				nearest = target.faces[i];
			}
		}

		// Paint the nearest face blue
		target.SetFaceColor(nearest, Color.blue);

		// Refresh the pb_Object's vertex colors.
		// Note that target.ToMesh() and Refresh() has NOT been called.
		// If this .ToMesh() and .Refresh() were called the vertex colors would be
		// blown away and all faces would revert to white.
		target.RefreshColors();
	}

	// Find the average position of all the vertices on a face
	// then return it as a Vector3
	private Vector3 FaceCenter(pb_Object pb, ProBuilder2.Common.pb_Face face)
	{
		Vector3[] verts = pb.vertices;

		Vector3 center = Vector3.zero;

		// Just iterate the 'distinctIndices' (each unique vertex on a face)
		// and sum them.
		foreach(int i in face.distinctIndices)
		{
			center.x += verts[i].x;
			center.y += verts[i].y;
			center.z += verts[i].z;
		}

		// calculate average by dividing each by the number of indices used.
		float count = face.distinctIndices.Length;	// cast to float because we want floating point division here
		center.x /= count;
		center.y /= count;
		center.z /= count;

		return center;
	}
}
