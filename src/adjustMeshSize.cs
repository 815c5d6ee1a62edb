/*
 * Builds a quad that fills the camera's view 10 units in front of it and assigns it to the mesh
 * filter. The object is then scaled by 1.01.
 */
using UnityEngine;

public class adjustMeshSize : MonoBehaviour {

	public Camera cam;
	public MeshFilter meshFilter;


	private void Start()
	{
		Execute();
	}

	public void Execute()
	{
		Mesh mesh = new Mesh();
		mesh.Clear();
		
		Vector3 bottomLeft = cam.ScreenToWorldPoint(new Vector3(0,0,10));
		Vector3 topRight = cam.ScreenToWorldPoint(new Vector3(Screen.width,Screen.height,10));
		Vector3 bottomRight = new Vector3(topRight.x,bottomLeft.y,bottomLeft.z);
		Vector3 topLeft = new Vector3(bottomLeft.x,topRight.y,bottomLeft.z);
		
		mesh.vertices = new Vector3[]{bottomLeft,bottomRight,topRight,topLeft};
		// The two triangles are (topLeft, bottomRight, bottomLeft) and (topLeft, topRight,
		// bottomRight), which together cover the quad.
		mesh.triangles = new int[]{3,1,0,3,2,1};
		mesh.uv = new Vector2[]{new Vector2(0,0),new Vector2(1,0),new Vector2(1,1),new Vector2(0,1)};
		mesh.RecalculateNormals();
		
		
		meshFilter.mesh = mesh;
		
		transform.localScale = new Vector3(1.01f,1.01f,1.01f);
	}

}
