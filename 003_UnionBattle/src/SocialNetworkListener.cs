/*
 * Receives named messages, passes each to the factory's current helper, and initializes it in
 * Start. OnPostError shows a dialog tip only for a non-empty error before notifying the helper.
 */
using System;
using UnityEngine;
using LitJson;

public class SocialNetworkListener : MonoBehaviour
{
	public SocialNetworkListener()
	{
	}

	void Start()
	{
		SocialNetworkFactory.getSocialNetworkHelper().Init();
	}

	void OnBindSNS(string name)
	{
		SocialNetworkFactory.getSocialNetworkHelper().OnBind(name);
	}

	void OnBindSNSDidCancel()
	{
		SocialNetworkFactory.getSocialNetworkHelper().OnBindDidCancel();
	}

	void OnBindSNSError(string name)
	{
		SocialNetworkFactory.getSocialNetworkHelper().OnBindError();
	}
	
	void OnPost()
	{
		SocialNetworkFactory.getSocialNetworkHelper().OnPost();
	}

	void OnPostError(string error)
	{
		if (!String.IsNullOrEmpty(error))
		{
			ComUICtrl.CreateDialogTip(gameObject, error);
		}
		SocialNetworkFactory.getSocialNetworkHelper().OnPostError();
	}
}
