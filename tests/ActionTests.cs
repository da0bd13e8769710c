/*
 * xUnit tests that build owners, elements and Fsm variables, enter a one-state Fsm holding the
 * actions under test, and then check what the actions wrote. The enter helper binds and enters the
 * state; followsOnlyWithEveryFrame sets the variables, enters, changes them and runs a frame, so
 * it can check whether the element followed the change. The constrain helper builds a Constrain
 * that acts on the Fsm's owner, and near compares vectors to three decimals. The end-of-frame list
 * and the screens' instances are static and shared, so the tests run one at a time.
 */
using System;
using HutongGames.PlayMaker;
using HutongGames.PlayMaker.Actions;
using iGUI;
using UnityEngine;
using Xunit;

// The engine's end of frame and the screens' instances are shared, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ActionTests
{
	/// <summary>
	/// Fsm.enter gives each action its Fsm, clears its finished flag, calls OnEnter in list order
	/// and then runs the end of frame, so destroyed objects are already detached when this returns.
	/// </summary>
	static Fsm enter(GameObject owner, params FsmStateAction[] actions)
	{
		var fsm = new Fsm(owner, actions);
		fsm.enter();
		return fsm;
	}

	// Enters the state with the variables set to 1, then runs a frame with them set to 2: with everyFrame
	// the element follows them, without it the actions finished after one pass.
	static void followsOnlyWithEveryFrame(bool everyFrame, Action<int> set, Action<int> check, params FsmStateAction[] actions)
	{
		set(1);
		var fsm = enter(new GameObject(), actions);
		check(1);
		set(2);
		// Fsm.update skips actions that have called Finish, so a value that stays 1 after this
		// frame means every action finished in OnEnter; with everyFrame the actions must stay
		// unfinished to reapply 2.
		fsm.update();
		check(everyFrame ? 2 : 1);
	}

	static Constrain constrain(GameObject target, Vector3 positionFactors, Vector3 rotationFactors, Vector3 offset, bool everyFrame)
	{
		// The empty FsmOwnerDefault resolves to the Fsm's owner, so the owner is the object that
		// is moved and turned.
		return new Constrain
		{
			gameObject = new FsmOwnerDefault(),
			target = new FsmGameObject { Value = target },
			doPosition = true,
			doRotation = true,
			positionConstrain = new FsmVector3 { Value = positionFactors },
			rotationConstrain = new FsmVector3 { Value = rotationFactors },
			offsetPosition = new FsmVector3 { Value = offset },
			everyFrame = everyFrame
		};
	}

	static void near(Vector3 expected, Vector3 actual)
	{
		// The precision overload rounds both values to 3 decimals; this is needed because
		// Transform's turn uses Math.Cos and Math.Sin, and the cosine of 90 degrees comes out near
		// 6e-17 rather than 0.
		Assert.Equal(expected.x, actual.x, 3);
		Assert.Equal(expected.y, actual.y, 3);
		Assert.Equal(expected.z, actual.z, 3);
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void constrainMovesTheObjectToTheTargetTimesTheFactors_andTurnsItOnlyWithDoRotation(bool doRotation)
	{
		var owner = new GameObject();
		owner.transform.eulerAngles = new Vector3(5, 6, 7);
		var target = new GameObject();
		target.transform.position = new Vector3(10, 4, 6);
		target.transform.eulerAngles = new Vector3(20, 90, 40);
		var action = constrain(target, new Vector3(1, 0, 0.5f), new Vector3(0.5f, 1, 0), new Vector3(0, 0, 0), false);
		action.doRotation = doRotation;
		enter(owner, action);
		// The expected position is target (10, 4, 6) times the factors (1, 0, 0.5), giving (10, 0,
		// 3); the expected angles are (20, 90, 40) times (0.5, 1, 0), giving (10, 90, 0), while
		// without doRotation the owner keeps (5, 6, 7).
		near(new Vector3(10, 0, 3), owner.transform.position);
		near(doRotation ? new Vector3(10, 90, 0) : new Vector3(5, 6, 7), owner.transform.eulerAngles);
	}

	[Fact]
	public void constrainTurnsAndScalesTheOffsetWithTheTarget_readsAngles0To360_andFollowsEveryFrame()
	{
		var owner = new GameObject();
		var target = new GameObject();
		target.transform.localScale = new Vector3(2, 2, 2);
		target.transform.eulerAngles = new Vector3(0, -90, 0);
		var one = new Vector3(1, 1, 1);
		var fsm = enter(owner, constrain(target, one, new Vector3(0.5f, 0.5f, 0.5f), new Vector3(1, 0, 0), true));
		// The expected position is what TransformPoint gives for the offset: (1, 0, 0) is scaled
		// to (2, 0, 0), then a turn of -90 on (z, x) gives z = 0·0 − 2·(−1) = 2 and x = 0, so the
		// result is (0, 0, 2) before the zero position is added.
		near(new Vector3(0, 0, 2), owner.transform.position);
		// The target's -90 reads back as 270, and 270 × 0.5 = 135; halving -90 first would give
		// -45, which reads back as 315.
		near(new Vector3(0, 135, 0), owner.transform.eulerAngles);
		target.transform.position = new Vector3(5, 0, 0);
		// With everyFrame, one more frame has to re-read the moved target: (0, 0, 2) + (5, 0, 0) =
		// (5, 0, 2).
		fsm.update();
		near(new Vector3(5, 0, 2), owner.transform.position);
	}

	[Fact]
	public void copyTextureToTextureGivesTheDestinationTheSourcesTexture()
	{
		var source = new FsmTexture { Value = new Texture() };
		var destination = new FsmTexture();
		enter(new GameObject(), new CopyTextureToTexture { source = source, destination = destination });
		// Assert.Same checks reference identity, so the destination must hold the very Texture
		// object, not an equal copy.
		Assert.Same(source.Value, destination.Value);
	}

	[Fact]
	public void destroyChildrenTakesEveryChildOfTheOwnerAtTheFramesEnd()
	{
		var owner = new GameObject();
		for (int i = 0; i < 4; i++)
		{
			new GameObject().transform.SetParent(owner.transform);
		}
		// Object.Destroy only marks each child, and the end of frame inside enter detaches them,
		// so the count is 0 without an update.
		enter(owner, new DestroyChildren { gameObject = new FsmOwnerDefault() });
		Assert.Equal(0, owner.transform.GetChildCount());
	}

	[Fact]
	public void generateGUIDStoresANew36CharacterIdAtEachEntry()
	{
		var id = new FsmString();
		var fsm = enter(new GameObject(), new generateGUID { storeResult = id });
		var first = id.Value;
		// Thirty-six characters is Guid's hyphenated form, 32 hex digits plus 4 hyphens;
		// Guid.Parse throws and fails the test if the string does not parse.
		Assert.Equal(36, first.Length);
		Guid.Parse(first);
		// Entering again runs OnEnter again, and the test requires a different id to be stored.
		fsm.enter();
		Assert.NotEqual(first, id.Value);
	}

	[Fact]
	public void triggerEventFiresTheNamedEventOnTheElementAndFinishes()
	{
		var button = new iGUIButton();
		var fsm = enter(new GameObject(), new iGUI_TriggerEvent { gameObject = button, EventName = new FsmString { Value = "click" } });
		Assert.Equal(new[] { "click" }, button.firedEvents);
		// fsm.finished can be true only if the single action called Finish.
		Assert.True(fsm.finished);
	}

	[Fact]
	public void getTextCopiesTheLabelTextIntoTheVariableAndFinishes()
	{
		var label = new iGUILabel();
		label.label.text = "hello";
		var text = new FsmString();
		var fsm = enter(new GameObject(), new iGUI_getText { gameObject = label, textVariable = text });
		Assert.Equal("hello", text.Value);
		Assert.True(fsm.finished);
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void enabledAndPassiveFlagsFollowTheirVariablesOnlyWithEveryFrame(bool everyFrame)
	{
		var panel = new iGUIPanel();
		// The implicit conversion from bool creates FsmBool objects that the actions hold, so
		// setting their Value later changes what the actions read.
		FsmBool enabled = false, passive = true;
		var fsm = enter(new GameObject(),
			new iGUI_disableEnableObject { gameObject = panel, EnabledTrue = enabled, everyFrame = everyFrame },
			new iGUI_setPassive { gameObject = panel, EnabledTrue = passive, everyFrame = everyFrame });
		Assert.False(panel.enabled);
		Assert.True(panel.passive);
		enabled.Value = true;
		passive.Value = false;
		fsm.update();
		// With everyFrame the flags follow the new values (enabled true, passive false); without
		// it they keep the false and true set on entry.
		Assert.Equal(everyFrame, panel.enabled);
		Assert.Equal(!everyFrame, panel.passive);
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void labelTextTooltipAndImageFollowTheirVariablesOnlyWithEveryFrame(bool everyFrame)
	{
		var label = new iGUILabel();
		var text = new FsmString();
		var tooltip = new FsmString();
		var image = new FsmTexture();
		Action<int> set = n =>
		{
			text.Value = "text" + n;
			tooltip.Value = "tip" + n;
			// Each call creates a new Texture named after n, so a texture left over from the first
			// pass shows up as "image1" in the check.
			image.Value = new Texture { name = "image" + n };
		};
		Action<int> check = n =>
		{
			Assert.Equal("text" + n, label.label.text);
			Assert.Equal("tip" + n, label.label.tooltip);
			Assert.Equal("image" + n, label.label.image.name);
		};
		followsOnlyWithEveryFrame(everyFrame, set, check,
			new iGUI_setText { gameObject = label, textValue = text, everyFrame = everyFrame },
			new iGUI_setLabelTooltip { gameObject = label, TooltipText = tooltip, everyFrame = everyFrame },
			new iGUI_setLabelImage { gameObject = label, ImageTexture = image, everyFrame = everyFrame });
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void elementPropertiesFollowTheirVariablesOnlyWithEveryFrame(bool everyFrame)
	{
		var image = new iGUIImage();
		var background = new FsmColor();
		var labelColor = new FsmColor();
		var opacity = new FsmFloat();
		var rotation = new FsmFloat();
		var scale = new FsmVector2();
		var layer = new FsmInt();
		FsmFloat x = new FsmFloat(), y = new FsmFloat(), width = new FsmFloat(), height = new FsmFloat();
		// The float offsets 0.1 to 0.6 give each property its own value, so a value written to the
		// wrong property fails; for example, swapped x and y would read 1.4 and 1.3.
		Action<int> set = n =>
		{
			background.Value = new Color(n, 0, 0, 1);
			labelColor.Value = new Color(0, n, 0, 1);
			opacity.Value = n + 0.1f;
			rotation.Value = n + 0.2f;
			scale.Value = new Vector2(n, n + 1);
			layer.Value = n;
			x.Value = n + 0.3f;
			y.Value = n + 0.4f;
			width.Value = n + 0.5f;
			height.Value = n + 0.6f;
		};
		Action<int> check = n =>
		{
			Assert.Equal(new Color(n, 0, 0, 1), image.backgroundColor);
			Assert.Equal(new Color(0, n, 0, 1), image.labelColor);
			Assert.Equal(n + 0.1f, image.opacity);
			Assert.Equal(n + 0.2f, image.rotation);
			Assert.Equal(new Vector2(n, n + 1), image.scale);
			Assert.Equal(n, image.layer);
			Assert.Equal(n + 0.3f, image.x);
			Assert.Equal(n + 0.4f, image.y);
			Assert.Equal(n + 0.5f, image.width);
			Assert.Equal(n + 0.6f, image.height);
		};
		followsOnlyWithEveryFrame(everyFrame, set, check,
			new iGUI_setBackgroundColor { gameObject = image, color = background, everyFrame = everyFrame },
			new iGUI_setLabelColor { gameObject = image, color = labelColor, everyFrame = everyFrame },
			new iGUI_setOpacity { gameObject = image, opacityValue = opacity, everyFrame = everyFrame },
			new iGUI_setRotation { gameObject = image, rotationValue = rotation, everyFrame = everyFrame },
			new iGUI_setScale { gameObject = image, setValue = scale, everyFrame = everyFrame },
			new iGUI_setLayer { gameObject = image, Layervalue = layer, everyFrame = everyFrame },
			new iGUI_setPosition { gameObject = image, xvalue = x, yvalue = y, everyFrame = everyFrame },
			new iGUI_setSize { gameObject = image, widthValue = width, heightValue = height, everyFrame = everyFrame });
	}

	[Fact]
	public void iGUIActionsSkipAnUnassignedElement()
	{
		// No action has an element assigned; the test has no assertion and passes as long as
		// neither enter nor the update throws.
		var fsm = enter(new GameObject(),
			new iGUI_TriggerEvent(),
			new iGUI_disableEnableObject { everyFrame = true },
			new iGUI_setPassive { everyFrame = true },
			new iGUI_setText { everyFrame = true },
			new iGUI_setLabelTooltip { everyFrame = true },
			new iGUI_setLabelImage { everyFrame = true },
			new iGUI_setBackgroundColor { everyFrame = true },
			new iGUI_setLabelColor { everyFrame = true },
			new iGUI_setOpacity { everyFrame = true },
			new iGUI_setRotation { everyFrame = true },
			new iGUI_setScale { everyFrame = true },
			new iGUI_setLayer { everyFrame = true },
			new iGUI_setPosition { everyFrame = true },
			new iGUI_setSize { everyFrame = true });
		fsm.update();
	}

	[Fact]
	public void screensHandOutTheLatestAwakenedInstance()
	{
		// AddComponent invokes each screen's Awake, and getInstance is expected to return that
		// awakened screen.
		var intro = new GameObject().AddComponent<iGUICode_intro>();
		var test = new GameObject().AddComponent<iGUICode_test>();
		var testigui = new GameObject().AddComponent<iGUICode_testigui>();
		Assert.Same(intro, iGUICode_intro.getInstance());
		Assert.Same(test, iGUICode_test.getInstance());
		Assert.Same(testigui, iGUICode_testigui.getInstance());
		// A second intro screen has to replace the first, so getInstance returns the newest one.
		var latest = new GameObject().AddComponent<iGUICode_intro>();
		Assert.Same(latest, iGUICode_intro.getInstance());
	}
}
