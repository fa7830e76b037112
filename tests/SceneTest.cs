using System;
using System.IO;
using System.Linq;
using ChartboostSDK;
using StartApp;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// The game keeps static state: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a fresh scene mainGamePlay, built by the example, with no saved prefs and
/// every ad network able to fill; what the game logs is kept in output.
/// </summary>
public abstract class SceneTest
{
	protected readonly StringWriter output = new StringWriter();

	protected SceneTest()
	{
		PlayerPrefs.DeleteAll();
		Application.hasQuit = false;
		main.startPlay = false;
		Advertisement.noFill = Chartboost.noFill = StartAppWrapper.noFill = com.ap.AirPush.noFill = false;
		Console.SetOut(output);
		Host.Open();
	}

	protected static void Run(string command)
	{
		Assert.True(Host.Run(command), command);
	}

	protected static bool Open(string name)
	{
		return GameObject.Find(name) != null;
	}

	/// <summary>
	/// The lines logged since the last call.
	/// </summary>
	protected string[] Logged()
	{
		string[] lines = output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
		output.GetStringBuilder().Clear();
		return lines;
	}

	protected string[] AdsShown()
	{
		return Logged().Where(line => line.Contains(" shown")).ToArray();
	}
}
