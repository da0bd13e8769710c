/*
 * Unity component that exposes itself through a static instance and holds inspector-hidden
 * references to several iGUI widgets, plus click and disable handlers that receive the calling
 * widget.
 */
using iGUI;
using UnityEngine;

public class iGUICode_intro : MonoBehaviour
{
    [HideInInspector]
    public iGUIDropDownList dropDownList1;
    [HideInInspector]
    public iGUIProgressBar progressBar1;
    [HideInInspector]
    public iGUIButton button1;
    [HideInInspector]
    public iGUIImage image1;
    [HideInInspector]
    public iGUIPanel panel1;
    [HideInInspector]
    public iGUIRoot root1;
    /// <summary>
    /// Set in Awake; getInstance returns null until some instance has awakened, and the most
    /// recently awakened one if there are several.
    /// </summary>
    private static iGUICode_intro instance;
    private void Awake()
    {
        iGUICode_intro.instance = this;
    }
    public static iGUICode_intro getInstance()
    {
        return iGUICode_intro.instance;
    }
    public void panel1_Disable(iGUIPanel caller)
    {
    }
    public void button1_Click(iGUIButton caller)
    {
    }
}
