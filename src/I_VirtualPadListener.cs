/*
 * Receives virtual pad positions and returns a float fire value.
 */
using UnityEngine;

public interface I_VirtualPadListener
{
    void NewPadPosition(Vector2 pos);

    float Fire01();
}
