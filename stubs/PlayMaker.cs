// Stand-in for PlayMaker's runtime: the attributes, variables and action base that src/ uses, and an
// Fsm that runs one state's actions on its owner frame by frame. It has no editor and no transitions; it
// only tells when the state has finished, where the finished transition would fire.
using System;
using UnityEngine;

namespace HutongGames.PlayMaker
{
	public enum ActionCategory
	{
		GameObject,
		Graphics,
		String,
		Transform
	}

	public enum UIHint
	{
		FsmBool,
		FsmString,
		Layer,
		Texture,
		Variable,
		Vector2
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class ActionCategoryAttribute : Attribute
	{
		public ActionCategoryAttribute(ActionCategory category)
		{
		}

		public ActionCategoryAttribute(string category)
		{
		}
	}

	public class TooltipAttribute : Attribute
	{
		public TooltipAttribute(string text)
		{
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class RequiredFieldAttribute : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class UIHintAttribute : Attribute
	{
		public UIHintAttribute(UIHint hint)
		{
		}
	}

	/// <summary>
	/// What every Fsm variable holds: its Value.
	/// </summary>
	public class FsmVariable<T>
	{
		public T Value { get; set; }
	}

	public class FsmBool : FsmVariable<bool>
	{
		public static implicit operator FsmBool(bool value)
		{
			return new FsmBool { Value = value };
		}
	}

	public class FsmInt : FsmVariable<int> { }
	public class FsmFloat : FsmVariable<float> { }
	public class FsmString : FsmVariable<string> { }
	public class FsmColor : FsmVariable<Color> { }
	public class FsmVector2 : FsmVariable<Vector2> { }
	public class FsmVector3 : FsmVariable<Vector3> { }
	public class FsmTexture : FsmVariable<Texture> { }
	public class FsmGameObject : FsmVariable<GameObject> { }

	/// <summary>
	/// The FSM's owner, unless gameObject names another.
	/// </summary>
	public class FsmOwnerDefault
	{
		public GameObject gameObject;
	}

	public abstract class FsmStateAction
	{
		internal bool finished;

		public Fsm Fsm { get; internal set; }

		public virtual void Reset()
		{
		}

		public virtual void OnEnter()
		{
		}

		public virtual void OnUpdate()
		{
		}

		public void Finish()
		{
			finished = true;
		}
	}

	/// <summary>
	/// The state machine of one owner, in one state whose actions run in order.
	/// </summary>
	public class Fsm
	{
		readonly GameObject owner;
		readonly FsmStateAction[] actions;

		public Fsm(GameObject owner, params FsmStateAction[] actions)
		{
			this.owner = owner;
			this.actions = actions;
		}

		public GameObject GetOwnerDefaultTarget(FsmOwnerDefault ownerDefault)
		{
			if (ownerDefault == null)
			{
				return null;
			}
			return ownerDefault.gameObject != null ? ownerDefault.gameObject : owner;
		}

		/// <summary>
		/// Whether every action has called Finish, so that the state's finished transition would fire.
		/// </summary>
		public bool finished
		{
			get { return Array.TrueForAll(actions, action => action.finished); }
		}

		/// <summary>
		/// Enters the state: OnEnter on each action, then the end of the frame.
		/// </summary>
		public void enter()
		{
			foreach (var action in actions)
			{
				action.Fsm = this;
				action.finished = false;
				action.OnEnter();
			}
			UnityEngine.Object.endOfFrame();
		}

		/// <summary>
		/// One more frame: OnUpdate on each action that has not finished, then the end of the frame.
		/// </summary>
		public void update()
		{
			foreach (var action in actions)
			{
				if (!action.finished)
				{
					action.OnUpdate();
				}
			}
			UnityEngine.Object.endOfFrame();
		}
	}
}
