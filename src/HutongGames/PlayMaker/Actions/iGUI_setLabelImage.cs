/*
 * Assigns a texture variable as the image of an iGUI element's label, once on state entry or, with
 * everyFrame, also on every update so a changing texture variable is followed.
 */
namespace HutongGames.PlayMaker.Actions
{
	[ActionCategory("WAD iGUI")]
	[Tooltip("Sets an iGUI element's Label image")]
	public class iGUI_setLabelImage : FsmStateAction
	{
		[RequiredField]
		public iGUI.iGUIElement gameObject;
		[UIHint(UIHint.Texture)]
		[RequiredField]
		public FsmTexture ImageTexture;
		public bool everyFrame;
		
		public override void Reset()
		{
			gameObject = null;
			ImageTexture = null;
			everyFrame = false;
		}
		
		public override void OnEnter()
		{
			SetTextureValue();
			if (!everyFrame)
				Finish();
		}
		
		public override void OnUpdate()
		{
			SetTextureValue();
		}
		
		void SetTextureValue()
		{
			// A missing element skips the write; the action still finishes or keeps updating as
			// everyFrame decides.
			if (gameObject == null)
			{
				return;
			}
			gameObject.label.image = ImageTexture.Value;
		}
	}
}
