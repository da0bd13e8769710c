// Stand-in for the iGUI library: elements that keep what the actions set, so it can be read back.
// Nothing is drawn and no event handler runs; triggerEvent only records the event.
using System.Collections.Generic;
using UnityEngine;

namespace iGUI
{
	public class iGUIElement
	{
		public GUIContent label = new GUIContent();
		public bool enabled = true;
		public bool passive;
		public Color backgroundColor;
		public Color labelColor;
		public float opacity = 1f;
		public float rotation;
		public Vector2 scale = new Vector2(1, 1);

		/// <summary>
		/// The events fired on the element, in order.
		/// </summary>
		public readonly List<string> firedEvents = new List<string>();

		public int layer { get; private set; }
		public float x { get; private set; }
		public float y { get; private set; }
		public float width { get; private set; }
		public float height { get; private set; }

		public void setLayer(int value)
		{
			layer = value;
		}

		public void setX(float value)
		{
			x = value;
		}

		public void setY(float value)
		{
			y = value;
		}

		public void setWidth(float value)
		{
			width = value;
		}

		public void setHeight(float value)
		{
			height = value;
		}

		public void triggerEvent(string eventName)
		{
			firedEvents.Add(eventName);
		}
	}

	public class iGUIButton : iGUIElement { }
	public class iGUIPanel : iGUIElement { }
	public class iGUIRoot : iGUIElement { }
	public class iGUIImage : iGUIElement { }
	public class iGUIProgressBar : iGUIElement { }
	public class iGUIDropDownList : iGUIElement { }
	public class iGUITextfield : iGUIElement { }
	public class iGUISlideShow : iGUIElement { }
	public class iGUIContainer : iGUIElement { }
	public class iGUISlidePanel : iGUIElement { }
	public class iGUITabPanel : iGUIElement { }
	public class iGUILabel : iGUIElement { }
	public class iGUIIntVerticalSlider : iGUIElement { }
	public class iGUICountdown : iGUIElement { }
	public class iGUILoadingIndicator : iGUIElement { }
	public class iGUIGradient : iGUIElement { }
	public class iGUIGauge : iGUIElement { }
	public class iGUIFloatVerticalSlider : iGUIElement { }
}
