/*
 * A PlayMaker action that writes a color variable to an iGUI element's background color when its
 * state is entered, and keeps rewriting it each frame while everyFrame is true.
 */
namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("WAD iGUI")]
	[Tooltip("Sets an iGUI element's Background Color")]
	public class iGUI_setBackgroundColor : FsmStateAction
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
			SetBackgroundColorValue();
			// Without everyFrame the action finishes after one write, so later changes to the
			// color variable are not applied.
			if (!everyFrame)
				Finish();
		}
		
		public override void OnUpdate()
		{
			SetBackgroundColorValue();
		}
		
		void SetBackgroundColorValue()
		{
			if (gameObject == null)
			{
				return;
			}
			gameObject.backgroundColor = color.Value;
		}
	}
}
