using UnityEngine;

/// <summary>
/// Aiming system without drawing, relying on the base defaults that are always ready.
/// </summary>
public class SimpleAimingSystem : PC_AimingSystem {

	public GameObject aimCanvas;
	public Texture aimTexture;

	// Use this for initialization
	void Awake () {
	
	}
	public override void Draw()
	{
	}
}
