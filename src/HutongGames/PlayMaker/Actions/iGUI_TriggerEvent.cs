/*
 * A PlayMaker action that, on entering its state, asks the chosen iGUI element to fire the named
 * event, then finishes in the same call with no per-frame work.
 */
namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("WAD iGUI")]
	[Tooltip("used to manually trigger an event. as in manually executing a mouseover event")]
	public class iGUI_TriggerEvent : FsmStateAction
	{
		[RequiredField]
		public iGUI.iGUIElement gameObject;
		[Tooltip("name of event you want to trigger")]
		[RequiredField]
		[UIHint(UIHint.FsmString)]
		public FsmString EventName;
		public bool everyFrame;

		public override void Reset()
		{
			gameObject = null;
			EventName = null;
		}
		public override void OnEnter()
		{
			dotriggerEvent();
			Finish();
		}
		void dotriggerEvent()
		{
			
			// With no element assigned the action does nothing but still finishes, since OnEnter
			// calls Finish after this returns.
			if (gameObject == null)
			{
				return;
			}
			
			gameObject.triggerEvent (EventName.Value);
		}
	}
}
