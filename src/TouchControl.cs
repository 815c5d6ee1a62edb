/*
 * Turns touch input into move, depth, rotate and scale requests for an I_NotifyTransform target.
 * Update does nothing while gesture_Recognizers is idle. Otherwise CheckTouches first updates that
 * state from the touch count and phases, then Update calls the handler for the state. One touch
 * moves the object. With two moving touches, CheckGesture tests separation, height and angle
 * against thresholds from Init to pick moveY, scale or rotation, and each handler keeps per-frame
 * baselines in the shared fields. NotifyMe must set notify_me before any gesture or Reset, since
 * every handler calls it.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class TouchControl : MonoBehaviour
{
    /// <summary>
    /// In degrees. Init replaces zero or negative values with 4.5.
    /// </summary>
    [Header("Angle below which the angle of the two touches is considered to be parallel")]
    public float death_Angle;

    /// <summary>
    /// A fraction of the shorter screen side: 0.02 on a 1080 px side gives a 21.6 px threshold.
    /// Init turns non-positive values into 0.02.
    /// </summary>
    [Header("Distance percentage to consider that the two fingers have not moved the distance between them")]
    public float sensitivity_Distance;

    /// <summary>
    /// A fraction of the screen height. Init turns non-positive values into 0.035.
    /// </summary>
    [Header("Distance percentage to consider that the two fingers have not moved closer or further away")]
    public float sensitivity_Distance_Y;

    /// <summary>
    /// A world-space radius. Together with mark_Size it sets how far the object moves per screen
    /// pixel.
    /// </summary>
    [Header("Radio around an object that is considered to be a touching an object")]
    public float displacement_GO = 0.3f;

    [Header("Reference to the image that will change in the HUD")]
    public UnityEngine.UI.Image spriteRotateToChange;

    [Header("Icons to be used")]
    public Sprite[] iconsRotateyx;

    [Header("Should we rotate in the y axis")]
    public bool rotate_y;

    [Header("Size in pixels of the mark of the object in screen")]
    public float mark_Size = 20;

    /// <summary>
    /// Applies only when move_World_Plane is not m_World, counted from the touch Began.
    /// </summary>
    [Header("Time we have to wait to treat the 2D move gesture as a 3D move gesture")]
    public float time_Wait_2D = 0.4f;

    /// <summary>
    /// Seconds since the last single-touch Began, read by the delayed 2D move.
    /// </summary>
    private float accumulatedTime;

    private float death_Distance;

    private float death_Distance_Y;

    /// <summary>
    /// World units per screen pixel, used for screen-parallel and depth moves.
    /// </summary>
    private float displacement_Multiplier;

    private float touch0_New_Angle;

    private float touch0_Position_Y;
    private float touch1_New_Angle;

    private float touch1_Position_Y;

    private float touches_Distance;
    private float touches_New_Angle;

    private float touches_New_Distance;

    private Vector2 touch0_relative_Position_Initial;
    private Vector2 touch0_relative_New_Position;

    private Vector2 touch1_relative_Position_Initial;
    private Vector2 touch1_relative_New_Position;
    private Vector2 touches_Center;

    private Vector3 camera_Position_Normalize_X;

    private Vector3 camera_Position_Normalize_Z;

    private Vector3 go_New_Position;

    /// <summary>
    /// The current gesture state. While it is idle, Update reads no touches at all.
    /// </summary>
    private Type_GestureRecognizers gesture_Recognizers;
    private Type_MoveInWorldPlane move_World_Plane;

    // Interface to notify the object of the changes
    [HideInInspector]
    public I_NotifyTransform notify_me;

    // reference to the game object selected
    public GameObject container;

    // reference to the game object selected name
    public Text name;

    void Start ()
    {
        Init();
    }

    public void SetContainer(GameObject newContainer)
    {
        container = newContainer;
    }

    /// <summary>
    /// Inits this instance.
    /// </summary>
    void Init ()
    {
        accumulatedTime = 0;

        // set values to assure a correct manipulation
        if (sensitivity_Distance <= 0) {
            sensitivity_Distance = 2.0f / 100;
        }

        if (sensitivity_Distance_Y <= 0) {
            sensitivity_Distance_Y = 3.5f / 100;
        }

        if (displacement_GO <= 0) {
            displacement_GO = 0.3f;
        }

        // calculates the multiplier needed to move the GO

        if (UnityEngine.Screen.width < UnityEngine.Screen.height) {
            // Uses the shorter side so thresholds suit both orientations. On 1080x1920,
            // death_Distance is 21.6 px and displacement_Multiplier is 20 / (1080 * 0.3), about
            // 0.062 units per pixel.
            death_Distance = sensitivity_Distance * UnityEngine.Screen.width;
            displacement_Multiplier = mark_Size / (UnityEngine.Screen.width * displacement_GO);
        } else {
            death_Distance = sensitivity_Distance * UnityEngine.Screen.height;
            displacement_Multiplier = mark_Size / (UnityEngine.Screen.height * displacement_GO);
        }

        // Always taken from the height, unlike death_Distance: 1920 * 0.035 gives 67.2 px.
        death_Distance_Y = UnityEngine.Screen.height * sensitivity_Distance_Y;

        if (death_Angle <= 0) {
            death_Angle = 4.5f;
        }

        // Starting idle means no touch is handled until UnlockGO moves the state out of idle.
        gesture_Recognizers = Type_GestureRecognizers.idle;
        move_World_Plane = Type_MoveInWorldPlane.m_World;
    }

    void Update ()
    {
        // CheckTouches runs first so the switch acts on this frame's state. It can drop the state
        // to idle when a touch ends, and then no handler runs.
        if (gesture_Recognizers != Type_GestureRecognizers.idle) {
            // check number of touches
            CheckTouches();

            switch (gesture_Recognizers) {
            case Type_GestureRecognizers.move2D:
                // moving -> we can check the movement_World_Plane option
                if (move_World_Plane == Type_MoveInWorldPlane.m_World) {
                    // Movement with one touch
                    Move2D();
                } else {
                    // Holds off screen-parallel dragging until the finger has been down longer
                    // than time_Wait_2D, 0.4 s by default.
                    accumulatedTime += Time.deltaTime;
                    if (accumulatedTime > time_Wait_2D) {
                        // Movement with one touch
                        Move2D();
                    }
                }
                break;

            case Type_GestureRecognizers.moveY:
                // Movement with two touches
                MoveY();
                break;

            case Type_GestureRecognizers.rotation:
                Rotation();
                break;

            case Type_GestureRecognizers.scale:
                Scale();
                break;
            }
        }
    }

    public void NotifyMe(I_NotifyTransform notify)
    {
        notify_me = notify;
    }

    void CheckTouches ()
    {
        // Touch counts other than one or two leave the state unchanged.
        switch (UnityEngine.Input.touches.Length) {
        case 1:
            // one touch
            // check if transition idle -> move2D
            if (UnityEngine.Input.GetTouch(0).phase == UnityEngine.TouchPhase.Began) {
                accumulatedTime = 0;
                gesture_Recognizers = Type_GestureRecognizers.move2D;
            } else if (UnityEngine.Input.GetTouch(0).phase == UnityEngine.TouchPhase.Ended || UnityEngine.Input.GetTouch(0).phase == UnityEngine.TouchPhase.Canceled) {
                // transition move2D -> idle
                gesture_Recognizers = Type_GestureRecognizers.idle;
            }
            break;
                
        case 2:
            // transition idle -> somethingelse
            if (gesture_Recognizers == Type_GestureRecognizers.idle || gesture_Recognizers == Type_GestureRecognizers.move2D) {
                // A second finger landing records the baselines that CheckGesture compares
                // against.
                if (UnityEngine.Input.GetTouch(1).phase == UnityEngine.TouchPhase.Began) {
                    // second finger touches the screen
                    InitVariablesTouches();
                } else if (UnityEngine.Input.GetTouch(0).phase == UnityEngine.TouchPhase.Moved) {
                    // first finger is moving
                    if (UnityEngine.Input.GetTouch(1).phase == UnityEngine.TouchPhase.Moved) {
                        // second finger is moving
                        gesture_Recognizers = Type_GestureRecognizers.move2D;

                        // Check the gesture performed
                        CheckGesture();
                    }
                }
            } else if (UnityEngine.Input.GetTouch(0).phase == UnityEngine.TouchPhase.Ended || UnityEngine.Input.GetTouch(0).phase == UnityEngine.TouchPhase.Canceled || UnityEngine.Input.GetTouch(1).phase == UnityEngine.TouchPhase.Ended || UnityEngine.Input.GetTouch(1).phase == UnityEngine.TouchPhase.Canceled) {
                // transition somethingelse -> idle
                gesture_Recognizers = Type_GestureRecognizers.idle;
            }
                break;
        }
    }

    void Move2D ()
    {
        // check the move in world plane option
        if (move_World_Plane == Type_MoveInWorldPlane.m_World) {
            // The squared length of the camera forward. TransformDirection keeps length, so this
            // is 1 in practice, and the zero check guards the division.
            float fdotd = UnityEngine.Camera.main.transform.TransformDirection(UnityEngine.Vector3.forward).sqrMagnitude;
            if (fdotd != 0) {
                // Depth is the camera-to-container distance along the camera forward, |f*cam -
                // f*container| / |f|^2. The touch point is projected back at the container's
                // current depth, so the object follows the finger without changing depth.
                notify_me.NewPositionObject(UnityEngine.Camera.main.ScreenToWorldPoint(new UnityEngine.Vector3(UnityEngine.Input.GetTouch(0).position.x, UnityEngine.Input.GetTouch(0).position.y, Mathf.Abs(((UnityEngine.Camera.main.transform.TransformDirection(UnityEngine.Vector3.forward).x * UnityEngine.Camera.main.transform.position.x) + (UnityEngine.Camera.main.transform.TransformDirection(UnityEngine.Vector3.forward).y * UnityEngine.Camera.main.transform.position.y) + (UnityEngine.Camera.main.transform.TransformDirection(UnityEngine.Vector3.forward).z * UnityEngine.Camera.main.transform.position.z)) - ((UnityEngine.Camera.main.transform.TransformDirection(UnityEngine.Vector3.forward).x * container.transform.position.x) + (UnityEngine.Camera.main.transform.TransformDirection(UnityEngine.Vector3.forward).y * container.transform.position.y) + (UnityEngine.Camera.main.transform.TransformDirection(UnityEngine.Vector3.forward).z * container.transform.position.z))) / fdotd)));
            }
        } else { // if not in the world -> calculate new position in parallel to the screen
            // Maps the finger's screen delta onto camera right and up, scaled to world units. A 10
            // px swipe right at a multiplier of 0.062 moves 0.62 units along camera right.
            notify_me.MoveObject(((UnityEngine.Camera.main.transform.right * UnityEngine.Input.GetTouch(0).deltaPosition.x) + (UnityEngine.Camera.main.transform.up * UnityEngine.Input.GetTouch(0).deltaPosition.y)) * displacement_Multiplier);
        }
    }

    void MoveY ()
    {
        // The vertical finger delta pushes the object along camera forward: swiping up moves it
        // away, swiping down brings it closer.
        notify_me.MoveObject(UnityEngine.Camera.main.transform.forward * UnityEngine.Input.GetTouch(0).deltaPosition.y * displacement_Multiplier);

        // save the position of the two touches
        touch0_Position_Y = UnityEngine.Input.GetTouch(0).position.y;
        touch1_Position_Y = UnityEngine.Input.GetTouch(1).position.y;
    }

    /// <summary>
    /// Flattens a camera-relative direction onto the horizontal plane and normalizes it. A
    /// direction pointing straight up or down gives a zero vector.
    /// </summary>
    Vector3 CameraPositionNormalized (Vector3 direction)
    {
        Vector3 aux = UnityEngine.Camera.main.transform.TransformDirection(direction);
        aux.y = 0;
        aux.Normalize();
        return aux;
    }

    /// <summary>
    /// Records the two-finger starting state: the heights, the separation, the midpoint and each
    /// finger's offset from it.
    /// </summary>
    void InitVariablesTouches ()
    {
        // position of the two touches
        touch0_Position_Y = UnityEngine.Input.GetTouch(0).position.y;
        touch1_Position_Y = UnityEngine.Input.GetTouch(1).position.y;

        // distance between the two touches
        touches_Distance = UnityEngine.Vector2.Distance(UnityEngine.Input.GetTouch(0).position, UnityEngine.Input.GetTouch(1).position);

        // position of the center of the two touches
        touches_Center = CenterTouches();

        // position of the two touches respect to the center
        touch0_relative_Position_Initial = UnityEngine.Input.GetTouch(0).position - touches_Center;
        touch1_relative_Position_Initial = UnityEngine.Input.GetTouch(1).position - touches_Center;
    }

    /// <summary>
    /// Classifies a two-finger move against the baselines. Fingers at nearly equal height (within
    /// death_Distance_Y) with steady separation, in m_World mode, give moveY. A separation change
    /// beyond death_Distance with an angle within death_Angle gives scale. An angle above
    /// death_Angle with steady separation gives rotation. Anything else stays move2D. With 21.6 px
    /// and 4.5 degrees, fingers at different heights spreading 40 px while turning 2 degrees choose
    /// scale.
    /// </summary>
    void CheckGesture ()
    {
        // distance between the two touches
        touches_New_Distance = UnityEngine.Vector2.Distance(UnityEngine.Input.GetTouch(0).position, UnityEngine.Input.GetTouch(1).position);

        // position of the center and two touches relative to it
        touches_Center = CenterTouches();
        touch0_relative_New_Position = UnityEngine.Input.GetTouch(0).position - touches_Center;
        touch1_relative_New_Position = UnityEngine.Input.GetTouch(1).position - touches_Center;

        // gesture angle between the two touches
        touch0_New_Angle = UnityEngine.Mathf.Atan2(touch0_relative_New_Position.y, touch0_relative_New_Position.x) - UnityEngine.Mathf.Atan2(touch0_relative_Position_Initial.y, touch0_relative_Position_Initial.x);
        // Each angle is the change in that finger's direction around the midpoint since the
        // baseline. Atan2 differences jump by close to 360 when a direction crosses the negative x
        // axis.
        touch1_New_Angle = UnityEngine.Mathf.Atan2(touch1_relative_New_Position.y, touch1_relative_New_Position.x) - UnityEngine.Mathf.Atan2(touch1_relative_Position_Initial.y, touch1_relative_Position_Initial.x);
        touch0_New_Angle *= Mathf.Rad2Deg;
        touch1_New_Angle *= Mathf.Rad2Deg;

        // correct angle between [-360, 360]
        if (touch0_New_Angle > 350) {
            // A change beyond plus or minus 350 degrees is treated as a wrap: 355 becomes 5 and
            // -355 becomes 5.
            touch0_New_Angle = 360 - touch0_New_Angle;
        } else if (touch0_New_Angle < -350) {
            touch0_New_Angle = touch0_New_Angle + 360;
        }

        if (touch1_New_Angle > 350) {
            touch1_New_Angle = 360 - touch1_New_Angle;
        } else if (touch1_New_Angle < -350) {
            touch1_New_Angle = touch1_New_Angle + 360;
        }

        // take the greatest
        if (UnityEngine.Mathf.Abs(touch0_New_Angle) > UnityEngine.Mathf.Abs(touch1_New_Angle)) {
            // The finger that turned more decides, so a finger held still does not pull the result
            // toward zero.
            touches_New_Angle = touch0_New_Angle;
        } else {
            touches_New_Angle = touch1_New_Angle;
        }

        // check the type of gesture
        if (UnityEngine.Mathf.Abs(UnityEngine.Input.GetTouch(0).position.y - UnityEngine.Input.GetTouch(1).position.y) <= death_Distance_Y && UnityEngine.Mathf.Abs(touches_Distance - touches_New_Distance) <= death_Distance && move_World_Plane == Type_MoveInWorldPlane.m_World) {
            // closer or further away
            gesture_Recognizers = Type_GestureRecognizers.moveY;
        } else if (UnityEngine.Mathf.Abs(touches_New_Angle) <= death_Angle && UnityEngine.Mathf.Abs(touches_Distance - touches_New_Distance) > death_Distance) {

            // modified distance between touches and angle between touches small -> scale
            gesture_Recognizers = Type_GestureRecognizers.scale;
        } else if (UnityEngine.Mathf.Abs(touches_New_Angle) > death_Angle && UnityEngine.Mathf.Abs(touches_New_Distance - touches_Distance) <= death_Distance) {

            // modified distance between touches small and angle between touches -> rotation
            gesture_Recognizers = Type_GestureRecognizers.rotation;
        }

        // save the variables
        touch0_Position_Y = UnityEngine.Input.GetTouch(0).position.y;
        // The baselines move to the current frame, so each later call compares only with the
        // previous frame, not with where the fingers first landed.
        touch1_Position_Y = UnityEngine.Input.GetTouch(1).position.y;
        touches_Distance = touches_New_Distance;
        touch0_relative_Position_Initial = touch0_relative_New_Position;
        touch1_relative_Position_Initial = touch1_relative_New_Position;
    }

    Vector2 CenterTouches ()
    {
        float posx;
        // Computed as the smaller coordinate plus half the gap, which equals the plain average: x
        // values of 100 and 300 give 200.
        if (UnityEngine.Input.GetTouch(0).position.x > UnityEngine.Input.GetTouch(1).position.x) {
            posx = UnityEngine.Input.GetTouch(1).position.x + ((UnityEngine.Input.GetTouch(0).position.x - UnityEngine.Input.GetTouch(1).position.x) * 0.5f);
        } else {
            posx = UnityEngine.Input.GetTouch(0).position.x + ((UnityEngine.Input.GetTouch(1).position.x - UnityEngine.Input.GetTouch(0).position.x) * 0.5f);
        }
        
        float posy;
        if (UnityEngine.Input.GetTouch(0).position.y > UnityEngine.Input.GetTouch(1).position.y) {
            posy = UnityEngine.Input.GetTouch(1).position.y + ((UnityEngine.Input.GetTouch(0).position.y - UnityEngine.Input.GetTouch(1).position.y) * 0.5f);
        } else {
            posy = UnityEngine.Input.GetTouch(0).position.y + ((UnityEngine.Input.GetTouch(1).position.y - UnityEngine.Input.GetTouch(0).position.y) * 0.5f);
        }

        return new UnityEngine.Vector2(posx, posy);
    }

    /// <summary>
    /// Applies this frame's change in finger direction around the midpoint, then moves the
    /// baselines so the next frame measures only new turning.
    /// </summary>
    void Rotation ()
    {
        touches_Center = CenterTouches();
        touch0_relative_New_Position = UnityEngine.Input.GetTouch(0).position - touches_Center;
        touch1_relative_New_Position = UnityEngine.Input.GetTouch(1).position - touches_Center;

        // gesture angle between the two touches
        touch0_New_Angle = UnityEngine.Mathf.Atan2(touch0_relative_New_Position.y, touch0_relative_New_Position.x) - UnityEngine.Mathf.Atan2(touch0_relative_Position_Initial.y, touch0_relative_Position_Initial.x);
        touch1_New_Angle = UnityEngine.Mathf.Atan2(touch1_relative_New_Position.y, touch1_relative_New_Position.x) - UnityEngine.Mathf.Atan2(touch1_relative_Position_Initial.y, touch1_relative_Position_Initial.x);
        touch0_New_Angle *= Mathf.Rad2Deg;
        touch1_New_Angle *= Mathf.Rad2Deg;

        // take the greatest
        if (UnityEngine.Mathf.Abs(touch0_New_Angle) > UnityEngine.Mathf.Abs(touch1_New_Angle)) {
            // Sends the larger of the two per-frame angles, in degrees, and rotate_y chooses the
            // axis.
            notify_me.RotateObject(touch0_New_Angle, rotate_y); // perform the rotation
        } else {
            notify_me.RotateObject(touch1_New_Angle, rotate_y); // perform the rotation
        }
        
        // save the variables
        touch0_relative_Position_Initial = touch0_relative_New_Position;
        touch1_relative_Position_Initial = touch1_relative_New_Position;
    }

    void Scale ()
    {
        touches_New_Distance = UnityEngine.Vector2.Distance(UnityEngine.Input.GetTouch(0).position, UnityEngine.Input.GetTouch(1).position);
        // The pixel change in separation times deltaTime times 0.1: spreading 50 px in a 0.016 s
        // frame sends 0.08.
        notify_me.ScaleObject((touches_New_Distance - touches_Distance) * UnityEngine.Time.deltaTime * 0.1f);
        // save the variable
        touches_Distance = touches_New_Distance;
    }

    /// <summary>
    /// Locks the GO.
    /// </summary>
    public void LockGO ()
    {
        // Idle stops Update from processing touches, so the object is left alone until UnlockGO.
        gesture_Recognizers = Type_GestureRecognizers.idle;
    }

    /// <summary>
    /// Unlocks the GO.
    /// </summary>
    public void UnlockGO ()
    {
        // select_GO has no handler in Update, but it lets CheckTouches run, so a single Began
        // touch can start move2D.
        gesture_Recognizers = Type_GestureRecognizers.select_GO;
    }

    /// <summary>
    /// Gets the state of the gesture.
    /// </summary>
    /// <returns>The gesture state.</returns>
    public Type_GestureRecognizers GetGestureState ()
    {
        return gesture_Recognizers;
    }
    
    public void Reset ()
    {
        // Delegates entirely to the notified target.
        notify_me.Reset();
    }

    public void ChangeRotate ()
    {
        // Toggles the axis and the icon. Index 1 shows after switching to x and index 0 after
        // switching to y, so iconsRotateyx needs two entries.
        if (rotate_y) {
            spriteRotateToChange.sprite = iconsRotateyx[1];
            rotate_y = false;
        } else {
            spriteRotateToChange.sprite = iconsRotateyx[0];
            rotate_y = true;
        }
    }
}
