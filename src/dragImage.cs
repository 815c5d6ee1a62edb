/*
 * Keeps a marker on a thumbnail in step with a large image that is panned inside a smaller view.
 * Start sizes the marker to the view-to-image ratio applied to the thumbnail, and computes a
 * per-axis ratio between the two movement ranges. Update moves the marker opposite to the image's
 * offset, scaled by that ratio.
 */
using UnityEngine;

public class dragImage : MonoBehaviour
{
	public RectTransform thumbnail;
	public RectTransform zoomMarker;
	public RectTransform restrictedView;
	public RectTransform bigImage;
	
	public Vector2 maxPositionBigImageVal;
	public Vector2 maxPositionZoomMarkerVal;
	
	Vector2 bigImagePosToZoomMarkerPos;
	
	
	public void Reset()
	{
		bigImage.transform.localPosition = Vector3.zero;
		zoomMarker.transform.localPosition = Vector3.zero;
		
	}
	
	void Start()
	{
		// Example: a view 400 wide, an image 1600 wide and a thumbnail 200 wide give a marker 50
		// wide.
		zoomMarker.sizeDelta = new Vector2(restrictedView.sizeDelta.x/bigImage.sizeDelta.x*thumbnail.sizeDelta.x,
		                                   restrictedView.sizeDelta.y/bigImage.sizeDelta.y*thumbnail.sizeDelta.y);
		
		//Max position value of the ZoomMarker related to the thumbnail
		maxPositionZoomMarkerVal = (thumbnail.sizeDelta/2)-(zoomMarker.sizeDelta/2);
		
		//Max position value of the BigImage
		maxPositionBigImageVal = new Vector2((bigImage.sizeDelta/2).x-(restrictedView.sizeDelta/2).x,(bigImage.sizeDelta/2).y-(restrictedView.sizeDelta/2).y);
		
		// With the same numbers, the image can move 600 and the marker 75, so the factor is 0.125.
		// An image the same size as the view gives a zero range on that axis.
		bigImagePosToZoomMarkerPos = new Vector2(maxPositionZoomMarkerVal.x/maxPositionBigImageVal.x,
		                                         maxPositionZoomMarkerVal.y/maxPositionBigImageVal.y);
		
		
		
	}
	
	
	void Update()
	{
		// Negated because moving the image one way shows content that lies the other way.
		zoomMarker.transform.localPosition = -new Vector3(bigImage.transform.localPosition.x*bigImagePosToZoomMarkerPos.x,
		                                                  bigImage.transform.localPosition.y*bigImagePosToZoomMarkerPos.y,
		                                                  0);
	}
}
