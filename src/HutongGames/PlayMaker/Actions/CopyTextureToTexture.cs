/*
 * PlayMaker action that, on entering its state, assigns the source texture variable's value to the
 * destination variable and finishes at once.
 */
using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory(ActionCategory.Graphics)]
	[Tooltip("Copys one texture object to another texture object.")]
	public class CopyTextureToTexture : FsmStateAction
	{
		[RequiredField]
		[UIHint(UIHint.Variable)]
		public FsmTexture source;

		[RequiredField]
		[UIHint(UIHint.Variable)]
		public FsmTexture destination;

		public override void Reset()
		{
			source = null;
			destination = null;
		}
		
		public override void OnEnter()
		{
			// The copy happens before Finish, so the destination is set by the time the action
			// completes.
			DoCopy();
			Finish();
		}
		
		void DoCopy()
		{
			destination.Value = null; // null it first to force refresh
			destination.Value = source.Value;
		}
	}
}
