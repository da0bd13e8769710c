/*
 * PlayMaker action that resolves its owner-default target on entering the state, destroys the
 * children of that target's transform, then finishes in the same frame.
 */
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory(ActionCategory.GameObject)]
	[Tooltip("Destroy all children on the Game Object.")]
	public class DestroyChildren : FsmStateAction
	{
        [RequiredField]
		public FsmOwnerDefault gameObject;

		public override void Reset()
		{
            gameObject = null;
		}

		public override void OnEnter()
		{
			DoDestroyChildren(Fsm.GetOwnerDefaultTarget(gameObject));

			Finish();
		}

        static void DoDestroyChildren(GameObject go)
		{
            // If the target does not resolve, nothing is destroyed, but the action still finishes.
            if (go != null)
            {
                // Object.Destroy is deferred to the end of the frame, so the child count and
                // indices stay stable while looping.
                for (int i = 0; i<go.transform.GetChildCount(); i++)
                {
                    Object.Destroy(go.transform.GetChild(i).gameObject);
                }

            }
		}
	}
}
