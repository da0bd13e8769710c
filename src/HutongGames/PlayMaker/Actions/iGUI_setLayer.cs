/*
 * Passes an integer variable to the iGUI element's setLayer method on state entry, and on every
 * update as well when everyFrame is true.
 */
namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("WAD iGUI")]
	[Tooltip("Sets an iGUI element's Layer")]
	public class iGUI_setLayer : FsmStateAction
	{
		[RequiredField]
		public iGUI.iGUIElement gameObject;
		[UIHint(UIHint.Layer)]
		[RequiredField]
		public FsmInt Layervalue;
		public bool everyFrame;
		
		public override void Reset()
		{
			gameObject = null;
			Layervalue = null;
			everyFrame = false;
		}
		
		public override void OnEnter()
		{
			SetLayervalue();
			if (!everyFrame)
				Finish();
		}
		
		public override void OnUpdate()
		{
			SetLayervalue();
		}
		
		void SetLayervalue()
		{
			// A null element skips the call; nothing here checks the layer number itself.
			if (gameObject == null)
			{
				return;
			}
			gameObject.setLayer (Layervalue.Value);
		}
	}
}
