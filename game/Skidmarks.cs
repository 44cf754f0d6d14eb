using UnityEngine;
using System.Collections;

/// <summary>
/// Keeps up to maxMarks skid sections in a ring buffer and rebuilds one ground mesh from them, at
/// most once per frame, in LateUpdate.
/// </summary>
[System.Serializable]
[RequireComponent(typeof(MeshFilter))]
[RequireComponent(typeof(MeshRenderer))]
public class Skidmarks : MonoBehaviour
{
	// Public
	public int maxMarks = 256;
	public float markWidth = 0.275f;
	public float groundOffset = 0.02f;
	public float minDistance = 0.1f;
	
	// Private
	private int indexShift;
	/// <summary>
	/// Total marks ever added. It is not wrapped; the slot is numMarks % maxMarks.
	/// </summary>
	private int numMarks = 0;
	private markSection[] skidmarks;
	public Texture2D texture;
	private bool updated = false;
	
	public virtual void Start ()
	{
		// Reset the transform before doing anything, or else the marks will be offset by the position of the car !
		transform.position = Vector3.zero;
		
		// Fill the skidmarks array with blank values
		skidmarks = new markSection[maxMarks];
		
		{
			for(int i = 0; i < maxMarks; ++i)
			{
				skidmarks[i] = new markSection();
			}
		}
		
		// Create a new mesh if there's none already assigned
		if (GetComponent<MeshFilter>().mesh == null)
			GetComponent<MeshFilter>().mesh = new Mesh();
		
		// Create a quick shader with texture input
		string shdr = "Shader \"Skid Texture\" {\n" +
						   "Properties {\n" +
						   "	_MainTex (\"Texture to blend\", 2D) = \"black\" {}\n" +
						   "}\n" +
						   "SubShader {\n" +
						   "	Tags { \"Queue\" = \"Transparent\" }\n" +
						   "	Pass {\n" +
						   "		ZWrite off" +
						   "		Blend SrcAlpha OneMinusSrcAlpha\n" +
						   "		Lighting On\n" +
						   "		SetTexture [_MainTex] { combine texture }\n" +
						   "	}\n" +
						   "}\n" +
						   "}";
		
		// Assign shader and texture to the skidmarks material
		GetComponent<Renderer>().material = new Material( shdr );
		GetComponent<Renderer>().material.mainTexture = texture;
	}
	
	/// <summary>
	/// Returns the index to pass back as lastIndex on the next call for the same wheel. A return of
	/// -1 means the strip breaks and nothing was added. Intensity above 1 is clamped to 1.
	/// </summary>
	public virtual int AddSkidMark( Vector3 pos, Vector3 normal, float intensity, int lastIndex )
	{
		int i;
		
		if (intensity>1) intensity = 1;
		if (intensity<0) return(-1);

		markSection curr;
		
		{
			// The oldest slot is overwritten once the buffer is full. With 256 slots, mark 300
			// lands in slot 44, but only once the new mark is added below.
			i = numMarks%maxMarks;
			curr= new markSection();
	    }
		
		curr.pos = pos + normal*groundOffset;
		curr.normal = normal;
		curr.intensity = intensity;
		curr.lastIndex = lastIndex;
		
		// Connect the quads by their edges if both ends are marked as continuous (with lastIndex)
		if (lastIndex != -1)
		{
            Vector3 an;
			markSection last;
			
			{
				an = new Vector3();
				i = lastIndex%maxMarks;
				last= skidmarks[i];
		    }
			
			float dist = Vector3.Distance (curr.pos, last.pos);
			
			// A gap over 5 units breaks the strip, so no quad is stretched across a jump.
			if (dist > 5)
			{
				return(-1);
			}
			
			Vector3 lastpos = curr.pos-last.pos;
			float d = lastpos.magnitude;
			
			// Within minDistance (0.1 by default) of the previous point nothing is added. The
			// previous index is returned so the strip keeps chaining from it.
			if (d < minDistance)
			{
				return(lastIndex);
			}
			
			// The first point of a strip has no edges yet, so it gets them from the direction
			// toward this point.
			if (last.lastIndex == -1)
			{

				an = Vector3.Cross(lastpos, last.normal).normalized;

				// Line the position with the direction of the previous and next quad
				last.tangent = new Vector4(an.x, an.y, an.z, 1);
				// Each edge sits half the width from the centre; 0.275 gives 0.1375 per side.
				last.posl = last.pos+an*(markWidth*0.5f);
				last.posr = last.pos-an*(markWidth*0.5f);
			}
			
			// Perpendicular to both the travel direction and the surface normal, so the strip lies
			// flat across the track.
			an = Vector3.Cross(lastpos, normal).normalized;
			curr.posl = curr.pos+an*(markWidth*0.5f);
			curr.posr = curr.pos-an*(markWidth*0.5f);

			curr.tangent = new Vector4(an.x, an.y, an.z, 1);
		}
		
		skidmarks[numMarks%maxMarks] = curr;
		numMarks++;
		updated = true;
		
		return(numMarks-1);
	}
	
	public virtual void LateUpdate ()
	{
		// Limit poly/vert building to once per frame
		if (!updated)
			return;

		updated = false;
		
		Mesh mesh = GetComponent<MeshFilter>().mesh;
		// Clearing first lets smaller arrays be assigned without stale triangles pointing past the
		// new vertex count.
		mesh.Clear();

		int connectedMarks = 0;

		Vector3[] verts;
		Vector3[] norms;
		Vector4[] tans;
		Color[] colors;
		Vector2[] uvs;
		int[] tris;
		
		// Count how many marks are connected
		{
			for(int i = 0; i < numMarks; ++i)
			{
				// Skips points that start a strip, and points whose predecessor's slot has already
				// been reused. With numMarks 300 and maxMarks 256, lastIndex must exceed 44.
				if ((i<maxMarks) &&(skidmarks[i].lastIndex!=-1)&&(skidmarks[i].lastIndex > numMarks-maxMarks))
					connectedMarks++;
			}
		}
		
		// Create the poly and vert arrays
		verts = new Vector3[connectedMarks*4];
		norms = new Vector3[connectedMarks*4];
		tans = new Vector4[connectedMarks*4];
		colors = new Color[connectedMarks*4];
		uvs = new Vector2[connectedMarks*4];
		// Each connected mark becomes one quad: 4 vertices and 6 indices.
		tris = new int[connectedMarks*6];

		markSection curr;
		markSection last;

		// Reused as the write cursor, so the loop must pass the same test as the count above.
		connectedMarks = 0;

		// For each mark, build two triangles, each with 3 edges.
		{
			for(int i = 0; i < numMarks; ++i)
			{
				if ((i<maxMarks)&&(skidmarks[i].lastIndex!=-1)&&(skidmarks[i].lastIndex > numMarks-maxMarks))
				{
					{
						curr= skidmarks[i];
						last= skidmarks[curr.lastIndex%maxMarks];
				    }

					verts[connectedMarks*4+0] = last.posl;
					verts[connectedMarks*4+1] = last.posr;
					verts[connectedMarks*4+2] = curr.posl;
					verts[connectedMarks*4+3] = curr.posr;
					
					norms[connectedMarks*4+0] = last.normal;
					norms[connectedMarks*4+1] = last.normal;
					norms[connectedMarks*4+2] = curr.normal;
					norms[connectedMarks*4+3] = curr.normal;

					tans[connectedMarks*4+0] = last.tangent;
					tans[connectedMarks*4+1] = last.tangent;
					tans[connectedMarks*4+2] = curr.tangent;
					tans[connectedMarks*4+3] = curr.tangent;
					
					// Only alpha varies; the shader blends by SrcAlpha, so intensity sets how dark
					// the mark is.
					colors[connectedMarks*4+0] = new Color (0, 0, 0, last.intensity);
					colors[connectedMarks*4+1] = new Color (0, 0, 0, last.intensity);
					colors[connectedMarks*4+2] = new Color (0, 0, 0, curr.intensity);
					colors[connectedMarks*4+3] = new Color (0, 0, 0, curr.intensity);
					
					uvs[connectedMarks*4+0] = new Vector2(0,1);
					uvs[connectedMarks*4+1] = new Vector2(0,0);
					uvs[connectedMarks*4+2] = new Vector2(1,1);
					uvs[connectedMarks*4+3] = new Vector2(1,0);
					
					// Slots are filled in 0,2,1 order, which sets the triangle winding and so
					// which side faces up.
					tris[connectedMarks*6+0] = connectedMarks*4+0;
					tris[connectedMarks*6+2] = connectedMarks*4+1;
					tris[connectedMarks*6+1] = connectedMarks*4+2;
					
					tris[connectedMarks*6+3] = connectedMarks*4+2;
					tris[connectedMarks*6+5] = connectedMarks*4+1;
					tris[connectedMarks*6+4] = connectedMarks*4+3;
					
					connectedMarks++;
				}
			}
		}
		
		// Assign data to the new mesh
		mesh.vertices = verts;
		mesh.normals = norms;
		mesh.tangents = tans;
		mesh.triangles = tris;
		mesh.colors = colors;
		mesh.uv = uvs;
	}
}
