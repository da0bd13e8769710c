/*
 * Same pattern as the larger class: hidden panel and root references, a static instance set in
 * Awake, and an empty panel handler.
 */
using UnityEngine;
using iGUI;

public class iGUICode_testigui:MonoBehaviour{

	[HideInInspector]
	public iGUIPanel panel1;
	[HideInInspector]
	public iGUIRoot root1;

	private static iGUICode_testigui instance;
	private void Awake(){
		instance=this;
	}
	public static iGUICode_testigui getInstance(){
		return instance;
	}
	public void panel1_Enable(iGUIPanel caller){
	}

}
