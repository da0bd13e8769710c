/*
 * Writes a string variable into the label text of an iGUI element on state entry, and keeps
 * rewriting it each frame while everyFrame is set.
 */
namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("WAD iGUI")]
	[Tooltip("Sets an iGUI element's Label Text")]
	public class iGUI_setText : FsmStateAction
	{
		[RequiredField]
		public iGUI.iGUIElement gameObject;
		[RequiredField]
		[UIHint(UIHint.FsmString)]
		public FsmString textValue;
		public bool everyFrame;
		
		public override void Reset()
		{
			gameObject = null;
			textValue = null;
			everyFrame = false;
		}
		
		public override void OnEnter()
		{
			SetTextValue();
			if (!everyFrame)
				Finish();
		}
		
		public override void OnUpdate()
		{
			SetTextValue();
		}
		void SetTextValue()
		{
			if (gameObject == null)
			{
				return;
			}
			// Replaces whatever text the label showed before.
			gameObject.label.text = textValue.Value;
		}
	}
}
