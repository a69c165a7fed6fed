// Stand-ins for the smaller outside packages that the scripts call: the horse-riding package's rider, the minimap item,
// the on-screen sticks (CrossPlatformInput), DOTween (only imported), the analytics tracker and the publisher's link helper.
using System;
using UnityEngine;

// Mounting turns the player's melee off while mounted and on again after, and tells the character through isMounted.
public class Rider3rdPerson : MonoBehaviour
{
	bool mounted;
	public bool Mounted
	{
		get { return mounted; }
		set
		{
			mounted = value;
			GetComponent<vMeleeManager>().enabled = !value;
			SendMessage("isMounted", value);
		}
	}
}

public class bl_MiniMapItem : MonoBehaviour { }

public class GoogleAnalyticsV4
{
	static readonly GoogleAnalyticsV4 instance = new GoogleAnalyticsV4();
	public static GoogleAnalyticsV4 getInstance() { return instance; }
	public void LogScreen(string title) { Console.WriteLine("LogScreen " + title); }
}

public static class AGameUtils
{
	public static void rateUsLink() { Application.OpenURL("market://details?id=com.publisher.game"); }
	public static void moreAppsLink() { Application.OpenURL("market://search?q=pub:publisher"); }
	public static void SendFeedbackMail() { Application.OpenURL("mailto:feedback@publisher.example?subject=Feedback"); }
}

namespace UnityStandardAssets.CrossPlatformInput
{
	// The on-screen sticks' axes are the host's axes here.
	public static class CrossPlatformInputManager
	{
		public static float GetAxis(string name) { return Input.GetAxis(name); }
	}
}

namespace DG.Tweening
{
	// Only imported by the scripts.
	static class Imported { }
}
