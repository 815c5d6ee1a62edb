/*
 * Action of the locked hologram's option: once the hologram is bought, Execute tells the
 * holograph controller, which reloads it unlocked.
 */
using UnityEngine;

public class HologramActionOnCompletion : PC_Action
{
	private HolographController hologramController;

	public void SetHologramController(HolographController controller)
	{
		hologramController = controller;
	}

	public override void Execute()
	{
		hologramController.HologramUnlocked();
	}
}
