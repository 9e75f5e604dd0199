/*
 * Drives the menu, click and gun scripts through the engine loop and checks positions, alpha,
 * loaded scene names and logged text. Each test builds its own objects, sends by hand the messages
 * Engine.Run would not, then runs frames and inspects the result.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Tests {

	readonly StringWriter log = new StringWriter();

	public Tests () {
		// xUnit makes a new instance per test, so each log holds only that test's output,
		// Debug.Log included.
		Console.SetOut(log);
	}

	static MainMenu StartMenu () {
		MainMenu menu = Program.LoadMenu();
		// 3 s at 0.05 s per frame is 60 Update rounds.
		Engine.Run(3);
		return menu;
	}

	static void Tap (GameObject button) {
		// The camera sits at z -10 and menu objects lie 2 apart on x and y, so only this button's
		// unit box holds the ray; Tap keeps it held for one frame.
		Engine.Tap(button.transform.position.x, button.transform.position.y);
		Engine.Run(3);
	}

	[Fact]
	public void MenuStartBringsTheMenuPageIn () {
		MainMenu menu = StartMenu();
		Assert.Contains("Ad MENU", log.ToString());
		Assert.Equal(15f, menu.menu_play.transform.position.y);
		Assert.Equal(1f, menu.menu_title.renderer.material.color.a);
	}

	[Fact]
	public void MenuStartForStoreBringsTheStorePageInOnce () {
		MainMenu.forStore = true;
		MainMenu menu = StartMenu();
		Assert.False(MainMenu.forStore);
		Assert.Equal(-38.7f, menu.home_store.transform.position.x);
		Assert.Equal(10f, menu.menu_play.transform.position.y);
	}

	[Fact]
	public void MenuTapsSwitchPagesAndPlayLoads () {
		MainMenu menu = StartMenu();
		Tap(menu.menu_setting);
		Assert.Equal(13f, menu.home_setting.transform.position.y);
		Assert.Equal(10f, menu.menu_play.transform.position.y);
		Tap(menu.home_setting);
		Assert.Equal(10f, menu.home_setting.transform.position.y);
		Assert.Equal(15f, menu.menu_play.transform.position.y);
		// Cleared first so the check below shows the play tap set it.
		Loading.leveltoLoad = null;
		Tap(menu.menu_play);
		Assert.Equal("UpgradeWeapon", Loading.leveltoLoad);
		Assert.Equal("Loading", Application.loadedLevelName);
	}

	[Theory]
	[InlineData("SETTINGS", "Settings"), InlineData("PLAY", "UpgradeWeapon"), InlineData("STORE", "Store"), InlineData("HOME", "Menu")]
	public void GuiClickLoadsItsScene (string clicked, string level) {
		ClickEventManager.CheckGUIClick(clicked);
		Assert.Equal(level, Application.loadedLevelName);
	}

	[Fact]
	public void GuiClickDropsNullAndOnlyLogsUnmatchedNames () {
		ClickEventManager.CheckGUIClick(null);
		Assert.Equal("", log.ToString());
		ClickEventManager.CheckGUIClick("play");
		// Trim drops the line ending that WriteLine adds.
		Assert.Equal("play", log.ToString().Trim());
		ClickEventManager.CheckGUIClick("MG");
		Assert.Contains("More games", log.ToString());
	}

	[Fact]
	public void GunSelectionBuysWhatTheCoinsCoverThenGoesToMissions () {
		GameObject go = new GameObject("GunSelection");
		GUnSelection guns = go.AddComponent<GUnSelection>();
		guns.coins = 100;
		guns.gunPrices = new[] { 0, 60, 200 };
		// Awake stores this instance in GUnSelection._gunSel.
		go.SendMessage("Awake");
		ClickEventManager.CheckGUIClick("Gun2");
		ClickEventManager.CheckGUIClick("BUY");
		// Gun2 reads index 1: 100 - 60 leaves 40, and price 0 marks it owned.
		Assert.Equal(40, guns.coins);
		Assert.Equal(0, guns.gunPrices[1]);
		ClickEventManager.CheckGUIClick("Gun3");
		ClickEventManager.CheckGUIClick("BUY");
		// 40 is below 200, so the buy is refused and nothing changes.
		Assert.Equal(40, guns.coins);
		Assert.Equal(200, guns.gunPrices[2]);
		Assert.Contains("Not enough coins", log.ToString());
		ClickEventManager.CheckGUIClick("MISSIONS");
		Assert.Equal(3, GUnSelection.selectedGun);
		Assert.Equal("Missions", Loading.leveltoLoad);
		Assert.Equal("Loading", Application.loadedLevelName);
	}

	[Fact]
	public void LoadingLoadsTheLevelToLoad () {
		// The level name starts as Loading, so the check below shows Start replaced it.
		Application.LoadLevel("Loading");
		Loading.leveltoLoad = "Missions";
		new GameObject("Loading").AddComponent<Loading>().gameObject.SendMessage("Start");
		Assert.Equal("Missions", Application.loadedLevelName);
	}

	[Fact]
	public void PlayAllMovesEachChildToItsOwnTarget () {
		GameObject parent = new GameObject("Buttons");
		for (int i = 1; i < 3; i++) {
			GameObject child = new GameObject("Button");
			// Children keep insertion order, so GetChild(0) is the one aimed at (1, 2).
			child.transform.parent = parent.transform;
			child.AddComponent<MoveUIBase>()._pos = new Vector3(i, 2 * i, 0);
		}
		ButtonParent buttons = parent.AddComponent<ButtonParent>();
		// Engine.Run sends only Update, so OnEnable goes by hand.
		parent.SendMessage("OnEnable");
		buttons.PlayAll();
		Engine.Run(2);
		Assert.Equal(1f, parent.transform.GetChild(0).position.x);
		Assert.Equal(4f, parent.transform.GetChild(1).position.y);
	}

	static Renderer Dress (Material[] dresses) {
		GameObject go = new GameObject("Dressed");
		Renderer renderer = go.AddComponent<Renderer>();
		go.AddComponent<MaterialRandomizer>().MyDresses = dresses;
		go.SendMessage("Awake");
		return renderer;
	}

	[Fact]
	public void MaterialRandomizerWearsAnyOfItsDressesAndNoneWithout () {
		Material[] dresses = { new Material(), new Material() };
		HashSet<Material> worn = new HashSet<Material>();
		for (int i = 0; i < 50; i++)
			worn.Add(Dress(dresses).material);
		Assert.Equal(2, worn.Count);
		// An empty list must leave the renderer's material unset.
		Assert.Null(Dress(new Material[0]).material);
	}
}
