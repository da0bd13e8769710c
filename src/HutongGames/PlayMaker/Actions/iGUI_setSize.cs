/*
 * Resizes an iGUI element through its setWidth and setHeight methods, feeding them two float
 * variables on state entry and, if everyFrame is true, on each update.
 */
namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("WAD iGUI")]
	[Tooltip("Sets an iGUI element's width and height components")]
	public class iGUI_setSize : FsmStateAction
	{
		[RequiredField]
		public iGUI.iGUIElement gameObject;
		[RequiredField] 
		[Tooltip("values between 0 and 1 work best")]
		[UIHint(UIHint.Variable)]
		public FsmFloat widthValue;
		[UIHint(UIHint.Variable)]
		[RequiredField] 
		[Tooltip("values between 0 and 1 work best")]
		public FsmFloat heightValue;
		public bool everyFrame;
		
		public override void Reset()
		{
			gameObject = null;
			widthValue = null;
			heightValue= null;
			everyFrame = false;
		}
		public override void OnEnter()
		{
			SetSize();
			if (!everyFrame)
				Finish();
		}
		
		public override void OnUpdate()
		{
			SetSize();
		}
		void SetSize()
		{
			if (gameObject == null)
			{
				return;
			}
			// Width is set before height; each value is passed unchanged, so a width of 0.5
			// reaches setWidth as 0.5 whatever range the tooltip suggests.
			gameObject.setWidth (widthValue.Value);
			gameObject.setHeight (heightValue.Value);
		}
	}
}
