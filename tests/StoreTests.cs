/*
 * Drives the garage and store menus through scripted clicks, then checks money, locked cars, the
 * selected car and store items. The garage cycles cars with Previous and Next, and Buy unlocks and
 * selects a car only when the money covers it. Classic items are paid from in-game money, while
 * in-app packs wait as a pending purchase that Cancel clears.
 */
using Xunit;

public class StoreTests : GameTest
{
	private const string CLASSIC = "UI/Menus/Store/ScrollView/Grid/Classic/";

	[Fact]
	public void GarageShowsCarsInTurnSelectsUnlockedAndBuysWhenMoneyCovers()
	{
		// Previous from the first car wraps round to CAR_03, and only the shown car's model is
		// visible.
		this.run("click UI/Menus/Home/Garage", "click UI/Menus/Garage/Previous");
		Assert.Equal(CarData.Cars.CAR_03, managers.garageManager.carSelected.carID);
		Assert.True(this.shown("Vehicles/CAR_03"));
		Assert.False(this.shown("Vehicles/CAR_01"));
		// With the starting money CAR_03 stays locked, and Select on a locked car keeps CAR_01
		// selected.
		this.run("click UI/Menus/Garage/Select", "click UI/Menus/Garage/Buy");
		Assert.Equal(CarData.Cars.CAR_01, DataCenter.Instance.playerData.selectedCar);
		Assert.True(managers.garageManager.carSelected.isLocked);

		data.totalMoney = 1200;
		// Two Next clicks from CAR_03 wrap to CAR_02, and buying it takes 1000 of the 1200 and
		// selects it.
		this.run("click UI/Menus/Garage/Next", "click UI/Menus/Garage/Next", "click UI/Menus/Garage/Buy");
		Assert.False(managers.garageManager.getCar(CarData.Cars.CAR_02).isLocked);
		Assert.Equal(200, data.totalMoney);
		Assert.Equal(CarData.Cars.CAR_02, DataCenter.Instance.playerData.selectedCar);
		this.run("click UI/Menus/Garage/Previous", "click UI/Menus/Garage/Select", "click UI/Menus/Garage/Back", "click UI/Menus/Home/Free");
		Assert.Equal(CarData.Cars.CAR_01, car.GetComponent<Car>().carID);
	}

	[Fact]
	public void ClassicItemsPayAndShowTheirEffects()
	{
		data.totalMoney = 3000;
		// Opening the store scrolls the list back to the top, wherever it was left.
		this.find("UI/Menus/Store/ScrollView").transform.position = new UnityEngine.Vector3(0f, -300f, 0f);
		this.run("click UI/Menus/Home/Store");
		Assert.Equal(0f, this.find("UI/Menus/Store/ScrollView").transform.position.y);
		// The four items cost 3000 together, and the crash allowance rises from 3 to 4, with its
		// label showing the new total.
		this.run("click " + CLASSIC + "CrashAllowance", "click " + CLASSIC + "UnlockAllCars", "click " + CLASSIC + "DoubleTime", "click " + CLASSIC + "DoubleCash");
		Assert.Equal(0, data.totalMoney);
		Assert.Equal(4, DataCenter.Instance.playerData.playerCrashAllowance);
		Assert.Equal("+4", this.find(CLASSIC + "CrashAllowance").GetComponent<StoreItem>().value);
		Assert.All(managers.garageManager.carList, c => Assert.False(c.isLocked));
		Assert.Equal(CarData.Cars.CAR_01, DataCenter.Instance.playerData.selectedCar);

		this.run("click UI/Menus/Store/Back", "click UI/Menus/Home/Drift");
		Assert.Equal(240f, gamePlay.timeManager.countDownTime);
		// With DoubleCash bought, the scripted drift earns 8 from an empty balance.
		this.run("heading 0", "velocity 5 5", "wait 2.1", "velocity 0 5", "wait 0.1");
		Assert.Equal(8, data.totalMoney);
	}

	[Fact]
	public void WithoutEnoughMoneyNothingIsBoughtAndMoneyPacksAreNotPaid()
	{
		data.totalMoney = 100;
		this.run("click UI/Menus/Home/Store", "click " + CLASSIC + "CrashAllowance", "click UI/Menus/Store/ScrollView/Grid/InAppPurchase/MoneyPack");
		Assert.Equal(100, data.totalMoney);
		Assert.Equal(3, DataCenter.Instance.playerData.playerCrashAllowance);
		Assert.False(this.find(CLASSIC + "CrashAllowance").GetComponent<StoreItem>().isBought);
		Assert.False(this.find("UI/Menus/Store/ScrollView/Grid/InAppPurchase/MoneyPack").GetComponent<StoreItem>().isBought);
		// The money pack is not charged against in-game money, and it stays pending until Cancel.
		Assert.Contains("not paid", this.log);

		this.run("click UI/Menus/Store/Cancel");
		Assert.Contains("purchase cancelled: MONEY_PACK_SMALL", this.log);
		Assert.Null(InAppPurchasesManager.Instance.pendingItem);
	}

	[Fact]
	public void RestoreFindsNothingAndReappliesBoughtItems()
	{
		data.totalMoney = 2000;
		this.run("click UI/Menus/Home/Store", "click " + CLASSIC + "UnlockAllCars");
		// Locking a car again by hand shows that Restore reapplies the bought UnlockAllCars even
		// when it finds no purchase.
		managers.garageManager.getCar(CarData.Cars.CAR_03).isLocked = true;
		this.run("click UI/Menus/Store/Restore");
		Assert.Contains("no purchase to restore", this.log);
		Assert.False(managers.garageManager.getCar(CarData.Cars.CAR_03).isLocked);
	}

	[Fact]
	public void StoreSetUpSkipsItemsNotInUseAndAppliesBoughtOnes()
	{
		this.find(CLASSIC + "DoubleTime").GetComponent<StoreItem>().isInUse = false;
		this.find(CLASSIC + "UnlockAllCars").GetComponent<StoreItem>().isBought = true;
		// Setup leaves out items not in use, so only three classic items are listed, and it
		// applies the effects of items already marked bought.
		managers.storeManager.setUpInitials();
		Assert.Null(managers.storeManager.getStoreItemClassic(StoreData.Classic.DOUBLE_TIME));
		Assert.Equal(3, managers.storeManager.storeItemClassicList.Count);
		Assert.False(managers.garageManager.getCar(CarData.Cars.CAR_03).isLocked);
	}
}
