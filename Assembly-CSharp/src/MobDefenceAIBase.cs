/*
 * Abstract base for defence-mode mob AI that holds a protected three-value action state, settable
 * from a raw byte.
 */
using UnityEngine;

public abstract class MobDefenceAIBase : MobAIBase
{

	protected enum ActionState
	{
		Natural,
		Move,
		CrystalAttack
	}

	protected ActionState actionState;


	public abstract bool CheckChangeEnemy (GameObject target);


	public virtual void CrystalAttck (GameObject targetCrystal)
	{
	}


	public void ChangeActionState (byte state)
	{
		// Bytes 0, 1 and 2 map to Natural, Move and CrystalAttack by enum order; any other value
		// leaves actionState unchanged.
		switch (state) {
		case (byte)ActionState.Natural :
			actionState = ActionState.Natural;
			break;
		case (byte)ActionState.Move :
			actionState = ActionState.Move;
			break;
		case (byte)ActionState.CrystalAttack :
			actionState = ActionState.CrystalAttack;
			break;
		}
	}
}
