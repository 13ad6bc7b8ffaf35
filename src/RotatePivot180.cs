/*
 * Turns the model's mesh 180 degrees about Y once on Awake, leaving the transform unchanged.
 */
using UnityEngine;

public class RotatePivot180 : MonoBehaviour {

		Quaternion Rotation;
			
		void Awake () {
	        Rotation  = Quaternion.AngleAxis(180, Vector3.up);
	 
	        Mesh mesh = GetComponent<MeshFilter>().mesh;
	        Vector3[] vertices = mesh.vertices;
	        for (int i = 0; i < vertices.Length; i++)
	            vertices[i] = Rotation * vertices[i];
	        mesh.vertices = vertices;
	        // Normals are rebuilt to match the rotated vertices.
	        mesh.RecalculateNormals();
	    }
}
