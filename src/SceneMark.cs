/*
 * Animates a scene between a tracked mark and a fixed end point. When the mark is lost, its
 * children move onto a temporary holder, which eases from the mark to the end point while scaling
 * to end_Point_ReScale_Scene. When the mark is found, the holder eases back and the children
 * return to the mark once the move finishes. One progress value from 0 to 1 drives both
 * directions, and reversing it lets a transition turn around mid-way.
 */
using UnityEngine;

public class SceneMark : MonoBehaviour {
	public float secondsToComplete;
	public float end_Point_ReScale_Scene;
	public GameObject end_Point;
	public GameObject mark;
	public Vector3 end_Point_Position;
	public Vector3 end_Point_Rotation;
	
	/// <summary>
	/// Progress of the current transition, where 1 means finished.
	/// </summary>
	private float accumulatedTime;
	/// <summary>
	/// Progress gained per second, the inverse of secondsToComplete; a duration of 2 seconds gives
	/// 0.5.
	/// </summary>
	private float timeMultiplier;
	private GameObject temporal;
	private Type_Mark mark_State;

	// Use this for initialization
	void Start () {
		this.init();
	}

	public void init(){
		this.temporal = new GameObject();
		this.temporal.transform.name = "Temporal";
		// Starting at 1 makes the MarkLost call below begin from 0, so the scene runs a full
		// transition from the mark to the end point.
		this.accumulatedTime = 1.0f;

		// A zero duration would divide by zero, so it becomes one second.
		if(this.secondsToComplete == 0.0f){
			this.secondsToComplete = 1.0f;
		}
		this.timeMultiplier = 1.0f / this.secondsToComplete;

		this.end_Point.transform.position = this.end_Point_Position;
		this.end_Point.transform.eulerAngles = this.end_Point_Rotation;

		// Scale factors of zero or less become 1, which means no rescale at the end point.
		if(this.end_Point_ReScale_Scene <= 0.0f){
			this.end_Point_ReScale_Scene = 1.0f;
		}

		this.MarkLost();
	}

	// Update is called once per frame
	void Update () {
		switch(mark_State){
		case Type_Mark.idle:
			break;

		case Type_Mark.found:
			this.accumulatedTime += this.timeMultiplier * Time.deltaTime;
			
			if(this.accumulatedTime < 1.0f){
				// Position and scale ease from the end point back to the mark, and rotation
				// follows the same progress through Quaternion.Lerp.
				this.temporal.transform.position = Vector3.Lerp(this.end_Point.transform.position, this.mark.transform.position, this.accumulatedTime);
				this.temporal.transform.localScale = Vector3.Lerp(Vector3.one * this.end_Point_ReScale_Scene, Vector3.one, this.accumulatedTime);
				this.temporal.transform.rotation = Quaternion.Lerp(this.end_Point.transform.rotation, this.mark.transform.rotation, this.accumulatedTime);
			}else{
				this.temporal.transform.position = this.mark.transform.position;
				this.temporal.transform.localScale = Vector3.one;
				this.temporal.transform.rotation = this.mark.transform.rotation;

				this.accumulatedTime = 1.0f;

				// Children return to the mark only once the transition completes. The loop always
				// takes child 0, because reparenting removes that child from the holder.
				while(this.temporal.transform.childCount > 0){
					this.temporal.transform.GetChild(0).parent = this.mark.transform;
				}

				this.mark_State = Type_Mark.idle;
			}
			break;
		case Type_Mark.lost:
			this.accumulatedTime += this.timeMultiplier * Time.deltaTime;
			
			if(this.accumulatedTime < 1.0f){
				this.temporal.transform.position = Vector3.Lerp(this.mark.transform.position, this.end_Point.transform.position, this.accumulatedTime);
				this.temporal.transform.localScale = Vector3.Lerp(Vector3.one, Vector3.one * this.end_Point_ReScale_Scene, this.accumulatedTime);
				this.temporal.transform.rotation = Quaternion.Lerp(this.mark.transform.rotation, this.end_Point.transform.rotation, this.accumulatedTime);
			}else{
				this.temporal.transform.position = this.end_Point.transform.position;
				this.temporal.transform.localScale = Vector3.one * this.end_Point_ReScale_Scene;
				this.temporal.transform.rotation = this.end_Point.transform.rotation;

				this.accumulatedTime = 1.0f;

				this.mark_State = Type_Mark.idle;
			}
			break;
		}
	}

	public void MarkLost(){
		this.mark_State = Type_Mark.lost;
		// Reversing the progress lets a found transition at 0.3 continue as a lost transition from
		// 0.7, which is the same point, so the holder turns around without jumping.
		this.accumulatedTime = 1.0f - this.accumulatedTime;
		// The holder's position is snapped to the mark before the children are moved onto it.
		this.temporal.transform.position = this.mark.transform.position;
		while(mark.transform.childCount > 0){
			this.mark.transform.GetChild(0).parent = this.temporal.transform;
		}
	}

	public void MarkFound(){
		this.mark_State = Type_Mark.found;
		// Unlike MarkLost, this leaves the children on the holder until Update finishes the found
		// transition.
		this.accumulatedTime = 1.0f - this.accumulatedTime;
	}
}
