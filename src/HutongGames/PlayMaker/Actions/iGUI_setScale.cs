/*
 * Assigns a Vector2 variable to an iGUI element's scale once when the state starts, or each frame
 * while everyFrame keeps the action running.
 */
namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("WAD iGUI")]
	[Tooltip("Sets an iGUI element's scale")]
	public class iGUI_setScale : FsmStateAction
	{
		[RequiredField]
		public iGUI.iGUIElement gameObject;
		[UIHint(UIHint.Vector2)]
		[RequiredField]
		public FsmVector2 setValue;
		public bool everyFrame;

		public override void Reset()
		{
			gameObject = null;
			setValue = null;
			everyFrame = false;
		}
		
		public override void OnEnter()
		{
			SetScale();						
			if (!everyFrame)
				Finish();
		}
		
		public override void OnUpdate()
		{
			SetScale();
		}
		void SetScale()
		{
			if (gameObject == null)
			{
				return;
			}
			// Both components come from the one vector, so x and y scale change together in a
			// single assignment.
			gameObject.scale = setValue.Value;
		}
	}
}
