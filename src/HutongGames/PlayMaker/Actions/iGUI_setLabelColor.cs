/*
 * Writes a color variable to an iGUI element's label color on entering the state; with everyFrame
 * set the action stays unfinished so OnUpdate reapplies it every frame.
 */
namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("WAD iGUI")]
	[Tooltip("Sets an iGUI element's Label Color")]
	public class iGUI_setLabelColor : FsmStateAction
	{
		[RequiredField]
		public iGUI.iGUIElement gameObject;
		[UIHint(UIHint.Variable)]
		[RequiredField]
		public FsmColor color;
		public bool everyFrame;
		
		public override void Reset()
		{
			gameObject = null;
			color = null;
			everyFrame = false;
		}
		
		public override void OnEnter()
		{
			SetLabelColorValue();
			if (!everyFrame)
				Finish();
		}
		
		public override void OnUpdate()
		{
			SetLabelColorValue();
		}
		
		void SetLabelColorValue()
		{
			// An unassigned element makes each call a no-op rather than an error.
			if (gameObject == null)
			{
				return;
			}
			gameObject.labelColor = color.Value;
		}
	}
}
