// Plays the host: does what Unity and PlayMaker would do with these scripts, through the stand-ins in
// stubs/. It builds a small scene, runs one state whose actions are every action in src/, then prints
// what the elements and objects hold.
using System;
using HutongGames.PlayMaker;
using HutongGames.PlayMaker.Actions;
using iGUI;
using UnityEngine;

class Program
{
	// Adds the screen as the engine does, then fills its element fields as iGUI does.
	static void addScreen<T>() where T : MonoBehaviour, new()
	{
		// AddComponent runs the screen's Awake before the loop below fills any field, so element
		// fields are still null while Awake runs.
		var screen = new GameObject().AddComponent<T>();
		// GetFields without binding flags returns only public fields, so a non-public element
		// field is left null.
		foreach (var field in typeof(T).GetFields())
		{
			if (typeof(iGUIElement).IsAssignableFrom(field.FieldType))
			{
				// Each field gets a new object of its declared type through its parameterless
				// constructor, so a subclass field such as iGUIButton holds an iGUIButton rather
				// than a bare iGUIElement.
				field.SetValue(screen, Activator.CreateInstance(field.FieldType));
			}
		}
	}

	static void Main()
	{
		addScreen<iGUICode_intro>();
		addScreen<iGUICode_test>();
		addScreen<iGUICode_testigui>();
		// Each screen's instance is read only after its AddComponent has run Awake; the tests
		// expect getInstance to hand out the latest awakened screen.
		var intro = iGUICode_intro.getInstance();
		var test = iGUICode_test.getInstance();
		var testigui = iGUICode_testigui.getInstance();

		// The owner gets three children for DestroyChildren, whose empty FsmOwnerDefault resolves
		// to this owner through GetOwnerDefaultTarget.
		var owner = new GameObject();
		for (int i = 0; i < 3; i++)
		{
			new GameObject().transform.SetParent(owner.transform);
		}
		var follower = new GameObject();
		var target = new GameObject();
		target.transform.position = new Vector3(10, 4, 6);
		// A yaw of -90 reads back through eulerAngles as 270, because the getter wraps each angle
		// into 0 to 360.
		target.transform.eulerAngles = new Vector3(0, -90, 0);
		target.transform.localScale = new Vector3(2, 2, 2);

		// The same logo variable feeds both setLabelImage and CopyTextureToTexture, so the image
		// label and the copied variable should end up with the same Texture.
		var logo = new FsmTexture { Value = new Texture { name = "logo" } };
		var copied = new FsmTexture();
		var guid = new FsmString();
		var labelText = new FsmString();

		// The actions run in the order listed, on enter and again on each update.
		var fsm = new Fsm(owner,
			new iGUI_setText { gameObject = test.label1, textValue = new FsmString { Value = "Hello" } },
			new iGUI_getText { gameObject = test.label1, textVariable = labelText },
			new iGUI_setLabelTooltip { gameObject = intro.button1, TooltipText = new FsmString { Value = "Start the game" } },
			new iGUI_setLabelImage { gameObject = intro.image1, ImageTexture = logo },
			new iGUI_setBackgroundColor { gameObject = testigui.panel1, color = new FsmColor { Value = new Color(0, 0, 1, 1) } },
			new iGUI_setLabelColor { gameObject = test.label1, color = new FsmColor { Value = new Color(1, 0.5f, 0, 1) }, everyFrame = true },
			new iGUI_setOpacity { gameObject = intro.panel1, opacityValue = new FsmFloat { Value = 0.25f } },
			new iGUI_setRotation { gameObject = test.gauge1, rotationValue = new FsmFloat { Value = 45 }, everyFrame = true },
			new iGUI_setScale { gameObject = test.image2, setValue = new FsmVector2 { Value = new Vector2(2, 0.5f) } },
			new iGUI_setLayer { gameObject = test.panel2, Layervalue = new FsmInt { Value = 3 } },
			new iGUI_setPosition { gameObject = test.button2, xvalue = new FsmFloat { Value = 0.1f }, yvalue = new FsmFloat { Value = 0.9f } },
			new iGUI_setSize { gameObject = test.container1, widthValue = new FsmFloat { Value = 0.5f }, heightValue = new FsmFloat { Value = 0.2f } },
			new iGUI_disableEnableObject { gameObject = test.progressBar1, EnabledTrue = false },
			new iGUI_setPassive { gameObject = intro.button1, EnabledTrue = true },
			new iGUI_TriggerEvent { gameObject = test.image3, EventName = new FsmString { Value = "click" } },
			new Constrain
			{
				gameObject = new FsmOwnerDefault { gameObject = follower },
				target = new FsmGameObject { Value = target },
				doPosition = true,
				positionConstrain = new FsmVector3 { Value = new Vector3(1, 0, 1) },
				offsetPosition = new FsmVector3 { Value = new Vector3(1, 0, 0) },
				doRotation = true,
				rotationConstrain = new FsmVector3 { Value = new Vector3(1, 0.5f, 1) },
				everyFrame = true
			},
			new CopyTextureToTexture { source = logo, destination = copied },
			new DestroyChildren { gameObject = new FsmOwnerDefault() },
			new generateGUID { storeResult = guid });
		// enter runs every OnEnter and then the end of frame, where objects marked by
		// Object.Destroy leave their parent, so the children are already gone before update.
		fsm.enter();
		// update calls OnUpdate only on actions that have not called Finish, so only the actions
		// still running apply their values a second time.
		fsm.update();

		Console.WriteLine("test.label1 text: {0}, label colour: {1}", test.label1.label.text, test.label1.labelColor);
		Console.WriteLine("text read back: {0}", labelText.Value);
		Console.WriteLine("intro.button1 tooltip: {0}, passive: {1}", intro.button1.label.tooltip, intro.button1.passive);
		Console.WriteLine("intro.image1 label image: {0}", intro.image1.label.image.name);
		Console.WriteLine("testigui.panel1 background colour: {0}", testigui.panel1.backgroundColor);
		Console.WriteLine("intro.panel1 opacity: {0}", intro.panel1.opacity);
		Console.WriteLine("test.gauge1 rotation: {0}", test.gauge1.rotation);
		Console.WriteLine("test.image2 scale: {0}", test.image2.scale);
		Console.WriteLine("test.panel2 layer: {0}", test.panel2.layer);
		Console.WriteLine("test.button2 position: ({0}, {1})", test.button2.x, test.button2.y);
		Console.WriteLine("test.container1 size: {0} x {1}", test.container1.width, test.container1.height);
		Console.WriteLine("test.progressBar1 enabled: {0}", test.progressBar1.enabled);
		// firedEvents keeps every triggered event in order, so more than one fired event would
		// show as a comma-separated list.
		Console.WriteLine("test.image3 events fired: {0}", string.Join(", ", test.image3.firedEvents));
		Console.WriteLine("follower position: {0}, angles: {1}", follower.transform.position, follower.transform.eulerAngles);
		// The three children were marked during enter and detached at that frame's end, so the
		// tests expect a count of 0 here.
		Console.WriteLine("owner's children: {0}", owner.transform.GetChildCount());
		Console.WriteLine("GUID: {0}", guid.Value);
		Console.WriteLine("copied texture: {0}", copied.Value.name);
		// Fsm.finished is true only when every action in the state has called Finish, so one
		// unfinished action makes it false.
		Console.WriteLine("state finished: {0}, as its everyFrame actions keep running", fsm.finished);
	}
}
