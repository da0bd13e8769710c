/*
 * Writes a float variable to an iGUI element's rotation on state entry and, with everyFrame, again
 * on every update.
 */
namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("WAD iGUI")]
	[Tooltip("Sets an iGUI element's rotation value")]
	public class iGUI_setRotation : FsmStateAction
	{
		[RequiredField]
		public iGUI.iGUIElement gameObject;
		[UIHint(UIHint.Variable)]
		[RequiredField]
		public FsmFloat rotationValue;
		public bool everyFrame;
		
		public override void Reset()
		{
			gameObject = null;
			rotationValue = null;
			everyFrame = false;
		}
		
		public override void OnEnter()
		{
			SetRotationValue();
			if (!everyFrame)
				Finish();
		}
		
		public override void OnUpdate()
		{
			SetRotationValue();
		}
		
		void SetRotationValue()
		{
			if (gameObject == null)
			{
				return;
			}
			// The value is assigned directly with no wrapping or clamping, so 370 is stored as
			// 370, not 10.
			gameObject.rotation = rotationValue.Value;
		}
	}
}
