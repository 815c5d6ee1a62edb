/*
 * At Start only, copies the screen layout of UI graphics seen through one camera onto matching
 * graphics for a second camera, and places a depth marker in the first camera's view.
 */
using UnityEngine;

public class HUDReplicator : MonoBehaviour {
	
	public Camera referenceCam;
	public Camera replicateCam;
	
	public Transform zDepthMarker;
	
	public UnityEngine.UI.Graphic[] graphicObjects;
	public UnityEngine.UI.Graphic[] replicatedObjects;
	
	void Start () {
		
		for (int i = 0; i<graphicObjects.Length; i++) {
			UnityEngine.UI.Graphic originalGraphic = graphicObjects[i];
			UnityEngine.UI.Graphic replicatedGraphic = replicatedObjects[i];
			
			Vector3 refGraphicPosition = originalGraphic.transform.position;
			// Each graphic's screen point is lifted to a world point 100 units in front of
			// referenceCam and then projected through replicateCam, and the depth is dropped. The
			// two arrays are paired by index, so replicatedObjects needs at least as many entries
			// as graphicObjects.
			Vector3 tempPosForGraphic = referenceCam.ScreenToWorldPoint(new Vector3(refGraphicPosition.x, refGraphicPosition.y, 100));
			Vector3 repPosForGraphic = replicateCam.WorldToScreenPoint(tempPosForGraphic);
			
			replicatedGraphic.transform.position = new Vector3(repPosForGraphic.x,repPosForGraphic.y, 0);
		
		}
		
	
		// Puts the marker 150 units deep under the first graphic's screen point, which requires at
		// least one graphic.
		zDepthMarker.transform.position = referenceCam.ScreenToWorldPoint(new Vector3(graphicObjects[0].transform.position.x, graphicObjects[0].transform.position.y, 150));		
	
	}	
	
}
