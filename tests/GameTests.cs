/*
 * Builds the level scene with Program.Build, drives it with Program.Send as Unity would, and
 * checks the resulting player, enemies, menus, time scale, saved levels and ads. The constructor
 * resets PlayerPrefs, the recorded ads, the enemy count and the score, and routes console output
 * into log. Send only reaches the scripts of the latest Build.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test builds the level scene with the start's own code and drives it as Unity does.
public class GameTests
{
	readonly StringWriter log = new StringWriter();
	readonly AdsManager ads = AdsManager.defaultManager;

	public GameTests()
	{
		PlayerPrefs.DeleteAll();
		ads.shown.Clear();
		mainmenu.totalEnemy_ = 0;
		WeaponBehavior.count = 0;
		// Tests clear log just before the step whose sound or scene line they compare.
		Console.SetOut(log);
	}

	/// <summary>
	/// Active flags in Build's menu order: win, fail, pause.
	/// </summary>
	static bool[] Open(gameController gc) => gc.main_menu.Select(m => m.activeSelf).ToArray();

	[Fact]
	public void StartPlacesThePlayerAndSwitchesOnOnlyItsLevelsEnemies()
	{
		// Start must override these: it hides the banner, runs time at 1 and copies the enemy
		// total.
		mainmenu.totalEnemy_ = 7;
		ads.bannerUp = true;
		Time.timeScale = 0;
		var gc = Program.Build(3);
		// Level 3 counts from 1, so the player lands on spawn point index 2, at (30, 0, 0).
		Assert.Equal(gc.playerPosition[2].transform.position, gc.player.transform.position);
		Assert.Equal(new[] { 2 }, Enumerable.Range(0, 15).Where(i => gc.enemies[i].activeSelf));
		Assert.False(ads.bannerUp);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(7, gameController.total_);
		Assert.Equal(7, gameController.enemyCount);
	}

	[Fact]
	public void HudShowsHealthAndScoreEachFrame()
	{
		var gc = Program.Build(1);
		// Full 100 hit points show as 1, so 75 shows as 0.75.
		Assert.Equal(1f, gc.healthslider.value);
		FPSPlayer.instance.hitPoints = 75;
		WeaponBehavior.count = 4;
		Program.Send("Update");
		Assert.Equal(0.75f, gc.healthslider.value);
		Assert.Equal("4", gc.score.text);
	}

	[Theory]
	[InlineData("iswin", 0)]
	[InlineData("isLevelFail", 1)]
	public void WinAndFailOpenTheirMenuWithAdsOnceAndStopTheGame(string flag, int menu)
	{
		var gc = Program.Build(3);
		var field = typeof(gameController).GetField(flag);
		// Opening the other menu first checks that the outcome closes it.
		gc.main_menu[1 - menu].SetActive(true);
		// The flag is set again before the second frame, yet only one banner and one interstitial
		// are recorded, so the ads come once.
		for (int i = 0; i < 2; i++) { field.SetValue(gc, true); Program.Send("Update"); }
		Assert.Equal(Enumerable.Range(0, 3).Select(i => i == menu), Open(gc));
		Assert.Equal(new[] { "banner", "AdMob interstitial" }, ads.shown);
		Assert.True(ads.bannerUp);
		Assert.Equal(0, Time.timeScale);
		Assert.False((bool)field.GetValue(gc));
	}

	[Theory]
	[InlineData(1, 0, 0, 3, 0)]
	[InlineData(1, 0, 5, 5, 0)]
	[InlineData(0, 1, 0, 0, 3)]
	[InlineData(1, 1, 0, 3, 0)]
	[InlineData(0, 0, 0, 0, 0)]
	public void WinKeepsTheHighestLevelOfItsWorld(int desert, int snow, int before, int lvl, int lvlsnow)
	{
		// Main marks the world with WORLD plus "levels". Desert with lvl 0 saves 3, a stored 5
		// stays, snow alone saves lvlsnow, both save only lvl, and neither saves nothing.
		PlayerPrefs.SetInt("desertlevels", desert);
		PlayerPrefs.SetInt("snowlevels", snow);
		PlayerPrefs.SetInt("lvl", before);
		var gc = Program.Build(3);
		gc.iswin = true;
		Program.Send("Update");
		Assert.Equal(lvl, PlayerPrefs.GetInt("lvl"));
		Assert.Equal(lvlsnow, PlayerPrefs.GetInt("lvlsnow"));
	}

	[Fact]
	public void PauseStopsTheGameWithAdsAndResumeGoesOn()
	{
		var gc = Program.Build(3);
		Program.Send("pause");
		Assert.Equal(new[] { false, false, true }, Open(gc));
		Assert.Equal(new[] { "banner", "AdMob interstitial" }, ads.shown);
		Assert.Equal(0, Time.timeScale);
		Program.Send("resume");
		Assert.Equal(new[] { false, false, false }, Open(gc));
		Assert.False(ads.bannerUp);
		Assert.Equal(1, Time.timeScale);
	}

	[Theory]
	[InlineData("restart", "level", 0)]
	[InlineData("nextlevel", "1", 1)]
	[InlineData("home", "0", 0)]
	public void LeavingTheLevelHidesTheBannerAndLoadsItsScene(string button, string scene, int levelsmenu)
	{
		Program.Build(3);
		// Pausing first raises the banner, so the check below shows the button hides it.
		Program.Send("pause");
		log.GetStringBuilder().Clear();
		Program.Send(button);
		Assert.False(ads.bannerUp);
		// nextlevel and home load by build index, which names the scene "1" or "0".
		Assert.Equal("scene loaded: " + scene + Environment.NewLine, log.ToString());
		Assert.Equal(levelsmenu, PlayerPrefs.GetInt("levelsmenu"));
		if (button == "restart") Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void HeadsoundPlaysTheHeadshotClipAtFullVolume()
	{
		Program.Build(3);
		log.GetStringBuilder().Clear();
		Program.Send("headsound");
		Assert.Equal("sound: headshot at volume 1" + Environment.NewLine, log.ToString());
	}

	[Fact]
	public void EachButtonOfTheAdsTestSceneReachesItsAd()
	{
		Program.Build(1);
		// Button names are sent as method names, spelling included.
		foreach (var button in new[] { "ShowBanner", "Admob", "Unity", "Heyzayp", "Rewarded" })
			Program.Send(button);
		Assert.True(ads.bannerUp);
		Program.Send("HideBanner");
		Assert.False(ads.bannerUp);
		// The rewarded entry carries the callback's method name.
		Assert.Equal(new[] { "banner", "AdMob interstitial", "Unity interstitial", "Heyzap interstitial", "Unity rewarded video for AdCallbackhandler" }, ads.shown);
	}
}
