/*
 * A PlayMaker action that copies a bool variable into an iGUI element's enabled flag on entering
 * its state and, if everyFrame is set, again on each update until the state exits.
 */
namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("WAD iGUI")]
	[Tooltip("Sets an iGUI element as enabled or disabled")]
	public class iGUI_disableEnableObject : FsmStateAction
	{
		[RequiredField]
		public iGUI.iGUIElement gameObject;
		[RequiredField]
		[Tooltip("Requires boolean variable, set variable to true to enable and false to disable")]
		[UIHint(UIHint.FsmBool)]
		public FsmBool EnabledTrue;
		public bool everyFrame;
		
		public override void Reset()
		{
			gameObject = null;
			// Defaults to enabling the element; the bool converts to an FsmBool holding true.
			EnabledTrue = true;
			everyFrame = false;
		}

		public override void OnEnter()
		{
			
			SetEnabled();
			
			if (!everyFrame)
				Finish();
		}
		
		public override void OnUpdate()
		{
				SetEnabled();
		}
		void SetEnabled()
		{
			
			if (gameObject == null)
			{
				return;
			}
			
			gameObject.enabled = EnabledTrue.Value;
		}
	}
}
