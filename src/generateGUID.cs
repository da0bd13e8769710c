/*
 * PlayMaker action that writes a new GUID string into a variable when its state is entered, then
 * finishes immediately.
 */
using System;
using UnityEngine;
using HutongGames.PlayMaker;

[ActionCategory(ActionCategory.String)]
[Tooltip ("generates a unique identification string")]

public class generateGUID : FsmStateAction
{
    [UIHint(UIHint.Variable)]
	[RequiredField]
	public FsmString storeResult;


    public generateGUID()
    {
      
    }

    public override void OnEnter()
    {

        // Default format is 36 characters: 32 hex digits in hyphenated groups.
        storeResult.Value = Guid.NewGuid().ToString();
        Finish();
    }
}
