using System;
using System.IO;
using UnityEngine;
using Xunit;

// The game keeps singletons and static events: one scene at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A new scene of the start for each test, played through its commands; the old one is taken down.
/// </summary>
public abstract class GameTest : IDisposable
{
	protected readonly Commands game;
	private readonly StringWriter output = new StringWriter();
	private readonly TextWriter console = Console.Out;

	protected GameTest()
	{
		Console.SetOut(this.output);
		this.game = new Commands(new Scene());
	}

	public void Dispose()
	{
		this.game.scene.takeDown();
		Console.SetOut(this.console);
	}

	protected void run(params string[] lines)
	{
		foreach (string line in lines)
		{
			this.game.run(line);
		}
	}

	protected string log
	{
		get { return this.output.ToString(); }
	}

	protected GameObject find(string path)
	{
		return this.game.scene.find(path);
	}

	protected bool shown(string path)
	{
		return this.find(path).activeInHierarchy;
	}

	protected static ManagementGame managers
	{
		get { return Management.Instance.game; }
	}

	protected static ManagementGamePlay gamePlay
	{
		get { return Management.Instance.gamePlay; }
	}

	protected static GameData data
	{
		get { return DataCenter.Instance.gameData; }
	}

	protected static EVP.VehicleController car
	{
		get { return managers.vehicleManagerAdapter.selectedVehicle; }
	}

	protected static UI_Screens.Screen screen
	{
		get { return UI_MainManager.Instance.uiScreenManager.currentScreen; }
	}
}
