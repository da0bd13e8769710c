/*
 * Sets an iGUI element's passive flag from a bool variable when its state is entered, reapplying
 * it on every update while everyFrame is true.
 */
namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("WAD iGUI")]
	[Tooltip("Sets an iGUI element as enabled or disabled")]
	public class iGUI_setPassive : FsmStateAction
	{
		[RequiredField]
		public iGUI.iGUIElement gameObject;
		[UIHint(UIHint.FsmBool)]
		[Tooltip("Requires boolean variable, set variable to true to make item passive. Set to false to disable passive")]
		[RequiredField]
		public FsmBool EnabledTrue;
		public bool everyFrame;
		
		public override void Reset()
		{
			gameObject = null;
			// Defaults to false, so a freshly added action clears passive unless the variable is
			// changed.
			EnabledTrue = false;
			everyFrame = false;
		}
		
		public override void OnEnter()
		{
			SetPassive();
			if (!everyFrame)
				Finish();
		}
		
		public override void OnUpdate()
		{
			SetPassive();
		}
		void SetPassive()
		{
			
			if (gameObject == null)
			{
				return;
			}
			
			gameObject.passive = EnabledTrue.Value;
		}
	}
}
