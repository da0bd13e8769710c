/*
 * Puts a string variable into the tooltip of an iGUI element's label when the state is entered;
 * everyFrame keeps the action alive so OnUpdate re-copies the string each frame.
 */
namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("WAD iGUI")]
	[Tooltip("Sets an iGUI element's Label Tooltip")]
	public class iGUI_setLabelTooltip : FsmStateAction
	{
		[RequiredField]
		public iGUI.iGUIElement gameObject;
		[RequiredField]
		[UIHint(UIHint.FsmString)]
		public FsmString TooltipText;
		public bool everyFrame;
		
		public override void Reset()
		{
			gameObject = null;
			TooltipText = null;
			everyFrame = false;
		}
		
		public override void OnEnter()
		{
			SetTooltipText();
			// Finish is skipped only when everyFrame is true, which is what lets PlayMaker keep
			// calling OnUpdate.
			if (!everyFrame)
				Finish();
		}
		
		public override void OnUpdate()
		{
			SetTooltipText();
		}
		
		void SetTooltipText()
		{
			if (gameObject == null)
			{
				return;
			}
			gameObject.label.tooltip = TooltipText.Value;
		}
	}
}
