/*
 * Sizes an object against the screen and anchors it there when it wakes. It first scales the
 * object so that its span covers a set fraction of one screen side. It then places the object at
 * one of nine screen anchors, kept a margin in from the edges, and can parent it to the main
 * camera. The object's world size is measured between the bottom_Left and top_Right marker
 * objects. init scales before it moves, and move reads the markers' current positions.
 */
using UnityEngine;

public class ObjectPosition : MonoBehaviour {
	public Type_PositionOfScreen position_Of_Screen;
	public bool camera_Parent;
	/// <summary>
	/// Fraction of the screen that the object should span, for example 0.25 for a quarter of the
	/// height on a landscape screen.
	/// </summary>
	public float percentage_Of_Size_Respect_Screen;
	/// <summary>
	/// Gap in screen pixels between an edge anchor and the screen border, applied before the point
	/// is converted to world space.
	/// </summary>
	public float margin_Of_Security;
	public GameObject bottom_Left;
	public GameObject top_Right;
	
	void Awake () {
			init();
	}

	public void init(){
		scale();

		switch(position_Of_Screen){
		case Type_PositionOfScreen.bottom_Left:
			move(Type_Position.bottom, Type_Position.left);
			break;
		case Type_PositionOfScreen.bottom_Middle:
			move(Type_Position.bottom, Type_Position.center);
			break;
		case Type_PositionOfScreen.bottom_Right:
			move(Type_Position.bottom, Type_Position.right);
			break;
		case Type_PositionOfScreen.center:
			move(Type_Position.center, Type_Position.center);
			break;
		case Type_PositionOfScreen.center_Left:
			move(Type_Position.center, Type_Position.left);
			break;
		case Type_PositionOfScreen.center_Right:
			move(Type_Position.center, Type_Position.right);
			break;
		case Type_PositionOfScreen.top_Left:
			move(Type_Position.top, Type_Position.left);
			break;
		case Type_PositionOfScreen.top_Middle:
			move(Type_Position.top, Type_Position.center);
			break;
		case Type_PositionOfScreen.top_Right:
			move(Type_Position.top, Type_Position.right);
			break;
		}

		// Parenting happens after positioning, and the parent setter keeps the world position, so
		// the object stays where it was placed and from then on follows the camera.
		if(camera_Parent){
			this.transform.parent = Camera.main.transform;
		}
	}

	/// <summary>
	/// Turns the anchor into a screen point and converts it to world space at the object's depth.
	/// Edge anchors are then shifted inward by half the marker span, so that the object's edge, not
	/// its center, sits at the margin.
	/// </summary>
	private void move(Type_Position y_Pos, Type_Position x_Pos){
		Vector3 new_Position;
		float new_X = 0, new_Y = 0;

		switch(x_Pos){
		case Type_Position.center:
			// Screen.width / 2 is integer division, so an odd width of 1081 gives 540.
			new_X = Screen.width / 2;
			break;
		case Type_Position.left:
			new_X = margin_Of_Security;
			break;
		case Type_Position.right:
			new_X = Screen.width - margin_Of_Security;
			break;
		}
		switch(y_Pos){
		case Type_Position.bottom:
			new_Y = margin_Of_Security;
			break;
		case Type_Position.center:
			new_Y = Screen.height / 2;
			break;
		case Type_Position.top:
			new_Y = Screen.height - margin_Of_Security;
			break;
		}

		// The depth passed is the object's z distance from the camera, so the world point lands in
		// the object's own plane.
		new_Position = Camera.main.ScreenToWorldPoint(new Vector3(new_X, new_Y, this.gameObject.transform.position.z - Camera.main.transform.position.z));

		switch(x_Pos){
		case Type_Position.center:
			new_X = new_Position.x;
			break;
		case Type_Position.left:
			// With markers 2 units apart on x, a left anchor at world x -5 puts the object's
			// center at -4.
			new_X = new_Position.x + (this.top_Right.transform.position.x - this.bottom_Left.transform.position.x) / 2;
			break;
		case Type_Position.right:
			new_X = new_Position.x - (this.top_Right.transform.position.x - this.bottom_Left.transform.position.x) / 2;
			break;
		}
		switch(y_Pos){
		case Type_Position.bottom:
			new_Y = new_Position.y + (this.top_Right.transform.position.y - this.bottom_Left.transform.position.y) / 2;
			break;
		case Type_Position.center:
			new_Y = new_Position.y;
			break;
		case Type_Position.top:
			new_Y = new_Position.y - (this.top_Right.transform.position.y - this.bottom_Left.transform.position.y) / 2;
			break;
		}

		this.gameObject.transform.position = new Vector3(new_X, new_Y, new_Position.z);
	}

	/// <summary>
	/// Landscape screens size by height and portrait screens by width. The method takes the world
	/// length covered by that fraction of the screen and divides it by the current marker span. For
	/// example, if 30% of the height spans 3 world units and the markers are 1.5 apart, the scale
	/// doubles.
	/// </summary>
	private void scale(){
		Vector3 bottom_Left = Camera.main.ScreenToWorldPoint(new Vector3(0, 0, this.gameObject.transform.position.z - Camera.main.transform.position.z));
		Vector3 point;

		float scale;
		if(Screen.width > Screen.height){
			point = Camera.main.ScreenToWorldPoint(new Vector3(0, Screen.height * this.percentage_Of_Size_Respect_Screen, this.gameObject.transform.position.z - Camera.main.transform.position.z));
			scale = (point.y - bottom_Left.y) / (this.top_Right.transform.position.y - this.bottom_Left.transform.position.y);
		}else{
			point = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width * this.percentage_Of_Size_Respect_Screen, 0, this.gameObject.transform.position.z - Camera.main.transform.position.z));	
			scale = (point.x - bottom_Left.x) / (this.top_Right.transform.position.x - this.bottom_Left.transform.position.x);
		}

		// The factor multiplies the existing localScale on all three axes, so the object keeps its
		// proportions.
		this.gameObject.transform.localScale = this.gameObject.transform.localScale * scale;
	}

	/// <summary>
	/// Returns the world height between the two markers' current positions.
	/// </summary>
	public float HeightObject(){
		return this.top_Right.transform.position.y - bottom_Left.transform.position.y;
	}
}
