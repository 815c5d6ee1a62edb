/*
 * When executed, disables the configured collider and starts the hologram controller's power-up
 * animation.
 */
using UnityEngine;

public class EnableHologram : PC_Action {

	public HolographController holographController;
	public Collider colliderToDisable;

	public override void Execute()
	{
		colliderToDisable.enabled = false;
		holographController.EnableHologram();
	}
}
