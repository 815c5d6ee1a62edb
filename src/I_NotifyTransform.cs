/*
 * Receives requests to move, set a position, rotate about one axis chosen by a y flag, scale
 * uniformly, or reset.
 */
using UnityEngine;

public interface I_NotifyTransform
{
    void MoveObject(Vector3 movement);

    void NewPositionObject(Vector3 new_Position);

    void RotateObject(float angle, bool rotate_in_y);

    void ScaleObject(float new_Scale);

    void Reset();
}
