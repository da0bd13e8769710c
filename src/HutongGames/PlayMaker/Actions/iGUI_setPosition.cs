/*
 * Moves an iGUI element by passing two float variables to its setX and setY methods, once on state
 * entry or every frame while everyFrame is set.
 */
namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("WAD iGUI")]
	[Tooltip("Sets an iGUI element's positional x and y components")]
	public class iGUI_setPosition : FsmStateAction
	{
		[RequiredField]
		public iGUI.iGUIElement gameObject;
		[Tooltip("values between 0 and 1 work best")]
		[RequiredField]
		[UIHint(UIHint.Variable)]
		public FsmFloat xvalue;
		[Tooltip("values between 0 and 1 work best")]
		[RequiredField]
		[UIHint(UIHint.Variable)]
		public FsmFloat yvalue;
		public bool everyFrame;
		
		public override void Reset()
		{
			gameObject = null;
			xvalue = null;
			yvalue = null;
			everyFrame = false;
		}
		
		public override void OnEnter()
		{
			SetPosition();
			
			
			if (!everyFrame)
				Finish();
		}
		
		public override void OnUpdate()
		{
			SetPosition();
		}
		void SetPosition()
		{
			if (gameObject == null)
			{
				return;
			}
			// Y is set before X on each pass, and both are read from the variables' current
			// values, so a per-frame run follows variables that change between frames.
			gameObject.setY (yvalue.Value);
			gameObject.setX (xvalue.Value);
		}
	}
}
