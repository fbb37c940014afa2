/*
 * Shows editor-only debug text: each GUI pass finds the highest-weighted animation state on the
 * controller's animation target and prints its name, weight, speed and normalized time with the
 * character's velocity and horizontal speed.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
[RequireComponent(typeof(AnimationControllerKucyk))]
public class AnimationDebug : MonoBehaviour
{
	private AnimationControllerKucyk animationController;

	private CharacterController character;

	public virtual void Start()
	{
		character = (CharacterController)GetComponent(typeof(CharacterController));
		animationController = (AnimationControllerKucyk)GetComponent(typeof(AnimationControllerKucyk));
		// Outside the editor the component destroys itself, so these labels only draw during
		// editor play.
		if (!Application.isEditor)
			Destroy(this);
	}

	public virtual void OnGUI()
	{
		GUI.skin.font = null;
		float strongestWeight = 0f;
		AnimationState strongest = null;
		AnimationState state;
		IEnumerator enumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(animationController.animationTarget);
		while (enumerator.MoveNext())
		{
			AnimationState animationState = (UnityEngine.AnimationState)(enumerator.Current is UnityEngine.AnimationState ? enumerator.Current : Boo.Lang.Runtime.RuntimeServices.Coerce(enumerator.Current, typeof(UnityEngine.AnimationState)));
			state = animationState;
			// Only a strictly greater weight replaces the pick, so with weights 0.2, 0.7, 0.7 the
			// first 0.7 wins; if every weight is 0 nothing is picked.
			if (!(state.weight <= strongestWeight))
			{
				strongestWeight = state.weight;
				strongest = state;
			}
		}
		Vector3 velocity = character.velocity;
		Vector3 flatVelocity = velocity;
		// Dropping y keeps speed horizontal: velocity (3, -9, 4) gives speed 5.
		flatVelocity.y = 0;
		float speed = flatVelocity.magnitude;
		if (strongest)
			GUI.Label(new Rect(10, 70, 400, 60), string.Format("Vel: {5}  Speed: {0:0.000}\nAnimation: {1}\n  * weight {2:0.00}  speed {3:0.00} time {4:0.00}", speed, strongest.name, strongest.weight, strongest.speed, strongest.normalizedTime, velocity));
		GUI.Label(new Rect(10, 70, 100, 20), string.Format("{0}", velocity));
	}

	public virtual void Main()
	{
	}
}
