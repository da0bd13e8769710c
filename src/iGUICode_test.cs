/*
 * Holds iGUI widget references that are hidden from the Inspector and exposes the most recently
 * awakened component through a static accessor. Its handler methods take the calling element but
 * have empty bodies.
 */
using UnityEngine;
using iGUI;

public class iGUICode_test:MonoBehaviour{

	[HideInInspector]
	public iGUIButton button4,button3,button2,button1;
	[HideInInspector]
	public iGUIImage image3,image2,image1;
	[HideInInspector]
	public iGUITextfield textfield1;
	[HideInInspector]
	public iGUISlideShow slideShow1;
	[HideInInspector]
	public iGUIContainer container1;
	[HideInInspector]
	public iGUIPanel panel3,panel2,panel1;
	[HideInInspector]
	public iGUISlidePanel slidePanel1;
	[HideInInspector]
	public iGUITabPanel tabPanel1;
	[HideInInspector]
	public iGUILabel label1;
	[HideInInspector]
	public iGUIIntVerticalSlider intVerticalSlider1;
	[HideInInspector]
	public iGUICountdown countdown1;
	[HideInInspector]
	public iGUILoadingIndicator loadingIndicator1;
	[HideInInspector]
	public iGUIGradient gradient1;
	[HideInInspector]
	public iGUIGauge gauge1;
	[HideInInspector]
	public iGUIFloatVerticalSlider floatVerticalSlider1;
	[HideInInspector]
	public iGUIProgressBar progressBar1;
	[HideInInspector]
	public iGUIRoot root1;

	private static iGUICode_test instance;
	/// <summary>
	/// getInstance returns null until some instance's Awake has run; with several instances, the
	/// last one to wake replaces the earlier ones.
	/// </summary>
	private void Awake(){
		instance=this;
	}
	public static iGUICode_test getInstance(){
		return instance;
	}
	/// <summary>
	/// Each handler ignores its caller argument and does nothing.
	/// </summary>
	public void progressBar1_Disable(iGUIProgressBar caller){
	}
	public void button1_Enable(iGUIButton caller){
	}
	public void image3_Click(iGUIImage caller){
	}

}
