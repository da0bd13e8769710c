/*
 * A PlayMaker action that reads the label text of an iGUI element into a string variable once on
 * entering its state, then finishes.
 */
namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("WAD iGUI")]
	[Tooltip("Gets the text from an iGUI label text field")]
	public class iGUI_getText : FsmStateAction
	{
		[RequiredField]
		public iGUI.iGUIElement gameObject;
		[RequiredField]
		[Tooltip("Variable to hold text string ")]
		[UIHint(UIHint.FsmString)]
		public FsmString textVariable;
		
		public override void Reset()
		{
			gameObject = null;
			textVariable = null;
		}
		
		public override void OnEnter()
		{
			// The variable holds a snapshot; later edits to the label are not picked up because
			// the action finishes right away.
			textVariable.Value = gameObject.label.text;
			Finish();
		}
	}
}
