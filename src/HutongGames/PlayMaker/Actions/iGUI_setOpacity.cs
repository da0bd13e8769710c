/*
 * Copies a float variable into an iGUI element's opacity when its state starts and, if everyFrame
 * is set, on each following frame, which lets a changing float drive a fade.
 */
namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("WAD iGUI")]
	[Tooltip("Sets an iGUI element's Opacity.. Values between 0 and 1 work best")]
	public class iGUI_setOpacity : FsmStateAction
	{
		[RequiredField]
		public iGUI.iGUIElement gameObject;
		[UIHint(UIHint.Variable)]
		[RequiredField]
		public FsmFloat opacityValue;
		public bool everyFrame;
		
		public override void Reset()
		{
			gameObject = null;
			opacityValue = null;
			everyFrame = false;
		}
		
		public override void OnEnter()
		{
			SetOpacityValue();
			if (!everyFrame)
				Finish();
		}
		
		public override void OnUpdate()
		{
			SetOpacityValue();
		}
		void SetOpacityValue()
		{
			if (gameObject == null)
			{
				return;
			}
			// The float is written as is, with no clamping; the tooltip's 0 to 1 range is only
			// advice, so for example 1.5 reaches the element unchanged.
			gameObject.opacity = opacityValue.Value;
		}
	}
}
