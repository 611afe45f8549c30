/*
 * Checks the menus at launch and as the player moves through them: the managers' set-up, opening a
 * menu and going back, the menu history, and the levels map with its locks.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void LaunchSetsUpManagersInChildOrderAndShowsHome()
	{
		Assert.True(this.shown("UI/Menus/Home"));
		Assert.False(this.shown("UI/Menus/Garage"));
		// Fourteen game managers are listed in the order of the managers' children, with the level
		// manager first and the performance manager last. Game play has five managers.
		Assert.Equal(14, managers.gameManagersList.Count);
		Assert.Same(managers.levelManager, managers.gameManagersList[0]);
		Assert.Same(managers.performanceManager, managers.gameManagersList[13]);
		Assert.Equal(5, gamePlay.gamePlayManagersList.Count);
		Assert.Equal(CarData.Cars.CAR_01, managers.garageManager.carSelected.carID);
		Assert.True(this.shown("Vehicles/CAR_01"));
		Assert.False(this.shown("Vehicles/CAR_02"));
	}

	[Fact]
	public void ChildWithoutManagerIsSkipped()
	{
		// A child with no manager component is passed over when the set-up runs again. The count
		// staying at 14 also shows the list is built afresh rather than added to.
		new GameObject("Plain").transform.SetParent(managers.managersParent.transform);
		managers.setUpInitials();
		Assert.Equal(14, managers.gameManagersList.Count);
	}

	[Fact]
	public void MenuButtonOpensMenuAndBackReturns()
	{
		this.run("click UI/Menus/Home/Settings");
		Assert.True(this.shown("UI/Menus/Settings"));
		Assert.False(this.shown("UI/Menus/Home"));
		this.run("click UI/Menus/Settings/Back");
		Assert.True(this.shown("UI/Menus/Home"));
		Assert.False(this.shown("UI/Menus/Settings"));
	}

	[Fact]
	public void HistoryStartsAfreshAtHomeAndBackWithoutHistoryDoesNothing()
	{
		// Settings opened from Pause goes back to Pause.
		this.run("click UI/Menus/Home/Free", "click UI/HUD/MenuButtons/Pause", "click UI/Menus/Pause/Settings", "click UI/Menus/Settings/Back");
		Assert.True(this.shown("UI/Menus/Pause"));
		this.run("click UI/Menus/Pause/Home");
		// After Home the history is empty, so going back leaves Home shown and current.
		UI_MainManager.Instance.uiMenuManager.setPreviousMenu();
		Assert.True(this.shown("UI/Menus/Home"));
		Assert.Equal(UI_Menus.Menu.HOME, UI_MainManager.Instance.uiMenuManager.currentMenu);
	}

	[Fact]
	public void MapsStepWithWrapAroundAndOpenTheirLevelsWithLocks()
	{
		// Previous from the first map wraps to the last, MAP_02, and Next then wraps back to
		// MAP_01.
		this.run("click UI/Menus/Home/Levels", "click UI/Menus/LevelsMap/Previous");
		Assert.Equal(LevelData.Maps.MAP_02, managers.levelManager.mapIDSelected);
		Assert.True(this.shown("UI/Menus/LevelsMap/MAP_02"));
		Assert.False(this.shown("UI/Menus/LevelsMap/MAP_01"));
		this.run("click UI/Menus/LevelsMap/Next");
		Assert.Equal(LevelData.Maps.MAP_01, managers.levelManager.mapIDSelected);
		Assert.True(this.shown("UI/Menus/LevelsMap/MAP_01"));
		this.run("click UI/Menus/LevelsMap/Open");
		Assert.True(this.shown("UI/Menus/Levels/MAP_01_LEVEL_01"));
		Assert.False(this.shown("UI/Menus/Levels/MAP_02_LEVEL_01"));
		Assert.False(this.shown("UI/Menus/Levels/MAP_01_LEVEL_01/Lock"));
		Assert.True(this.shown("UI/Menus/Levels/MAP_01_LEVEL_02/Lock"));

		// A locked level's button starts nothing: the screen stays on the menus and the levels
		// stay shown.
		this.run("click UI/Menus/Levels/MAP_01_LEVEL_02");
		Assert.Equal(UI_Screens.Screen.MENU, screen);
		Assert.True(this.shown("UI/Menus/Levels"));
	}
}
