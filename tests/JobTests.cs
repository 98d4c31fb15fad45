using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>One test for each job of the game, played through the host's scene table.</summary>
public class JobTests : Game
{
	[Fact]
	public void StartGoesThroughThePreloaderAndBackToTheMenu()
	{
		// With no "preloader" pref, the first frame of a fresh start leaves the menu for level 6
		// and sets that pref.
		Frame();
		Assert.Equal("preloader", Application.loadedLevelName);
		Assert.True(PlayerPrefs.HasKey("preloader"));
		Assert.Null(Find("Activity"));
		// The preloader lasts between 7.8 and 8.2 seconds (390 to 410 frames); then the menu
		// returns, and about a second later the pref is cleared.
		Wait(7.8f);
		Assert.Equal(6, Level);
		Wait(0.4f);
		Assert.Equal(0, Level);
		Assert.NotNull(Find("Activity"));
		Wait(1.1f);
		Assert.False(PlayerPrefs.HasKey("preloader"));
	}

	[Fact]
	public void PreloaderIconOpensItsGame()
	{
		Wait(0.2f);
		Assert.Equal(6, Engine.gui.Count(g => g.kind == "Button" && g.content != null));
		Click("tankduel");
		Assert.Contains("LogScreen Preloader: TankDuel\nOpenURL market://details?id=com.example.tankduel", Printed);
	}

	[Fact]
	public void CrossPromoRotatesAndShowsItsBigImage()
	{
		// At 8.2 seconds the menu is showing; each further 7 seconds moves the cross-promo on to
		// another game.
		Wait(8.2f);
		Wait(7);
		Assert.True(Drawn("tankduel"));
		Wait(7);
		Click("pizzarush");
		// While the big image shows, game time stops with timeScale 0; pressing the image or close
		// sets it back to 1.
		Assert.Equal(0, Time.timeScale);
		Assert.True(Drawn("PizzaRush"));
		Click("PizzaRush");
		Assert.Contains("LogScreen Interstitial: PizzaRush\nOpenURL market://details?id=com.example.pizzarush", Printed);
		Assert.Equal(1, Time.timeScale);
		Click("pizzarush");
		Click("close");
		Assert.Equal(1, Time.timeScale);
		Frame();
		Assert.DoesNotContain(Engine.gui, g => g.content == "PizzaRush");
	}

	[Fact]
	public void CareerShowsLoadingAndOpensTheGarage()
	{
		Menu();
		var title = Script<Textures>("title");
		Click("career");
		Assert.True(title.loading);
		Assert.Equal(1, Level);
	}

	[Fact]
	public void MoreGamesOpensTheSite()
	{
		Menu();
		Click("more");
		Assert.Contains("LogScreen More Games\nOpenURL http://www.cysavik.example/", Printed);
	}

	[Fact]
	public void ResetDeletesProgress()
	{
		PlayerPrefs.SetInt("xp", 5);
		PlayerPrefs.SetInt("score", 9);
		PlayerPrefs.SetString("car", "Kowste");
		Menu();
		Click("reset");
		// The method group HasKey serves as the predicate, so none of these keys may remain.
		Assert.DoesNotContain(new[] { "car", "cash", "movie", "xp", "score" }, PlayerPrefs.HasKey);
		Frame();
		Assert.False(Drawn("reset"));
	}

	[Fact]
	public void ExitPausesAndShowsTheHouseAd()
	{
		Menu();
		Wait(0.1f);
		Engine.Key("escape");
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("AdMobAndroid.displayInterstital", Printed);
		Click("MonsterTrial");
		Assert.Contains("LogScreen Banner: MonsterTrial\nOpenURL market://details?id=com.example.monstertrial", Printed);
		Click("no");
		Assert.Equal(1, Time.timeScale);
		Click("h");
		Click("yes");
		Assert.True(Engine.quit);
		Assert.EndsWith("Quit\n", Printed);
	}

	[Fact]
	public void AdMobBannerIsSetUpAtStart()
	{
		Menu();
		Assert.Contains("AdBannerObserver.Initialize YOUR_PUBLISHER_ID test_device_code_here 60", Printed);
	}

	[Fact]
	public void GarageSellsTheBikeThatCashCovers()
	{
		Menu();
		Go(1);
		Frame();
		// A first garage visit with empty prefs seeds 10000 cash, 10000 score and 0 xp.
		Assert.Equal((10000, 0, 10000), (PlayerPrefs.GetInt("cash"), PlayerPrefs.GetInt("xp"), PlayerPrefs.GetInt("score")));
		Assert.True(Drawn("bokawe") && Drawn("rat5") && Drawn("price15"));
		Click("buy");
		Frame();
		Assert.True(Drawn("aint"));
		// The first bike is refused ("aint"). Four presses of next reach Kowste, and buying it
		// leaves cash at 0 and xp at 5.
		for (int i = 0; i < 4; i++) Click("next");
		Click("buy");
		Frame();
		Assert.True(Drawn("purchased") && Drawn("tisubhi") && Drawn("price10"));
		Assert.Equal(("Kowste", 0, 5), (PlayerPrefs.GetString("car"), PlayerPrefs.GetInt("cash"), PlayerPrefs.GetInt("xp")));
		Wait(2);
		Assert.False(Drawn("purchased") || Drawn("aint"));
		Assert.Equal(-12, Camera.main.transform.position.z, 0.5f);
		Click("done");
		Assert.Equal(2, Level);
	}

	[Fact]
	public void HudBarShowsProgressButNotOnTheMenuOrMovie()
	{
		Menu();
		Assert.DoesNotContain(Engine.gui, g => g.content?.StartsWith("cash: ") == true);
		Go(1);
		Frame();
		Assert.Equal("N/A", PlayerPrefs.GetString("car"));
		Assert.True(Drawn("cash: 10000") && Drawn("xp: 0") && Drawn("bike: N/A") && Drawn("score: 10000"));
		Go(5);
		Frame();
		Assert.False(Drawn("cash: 10000"));
	}

	[Fact]
	public void TrackPickerStartsTheRace()
	{
		PlayerPrefs.SetString("car", "Kowste");
		Menu();
		Go(1);
		Click("done");
		Frame();
		Assert.Equal(810, Find("carbon").guiTexture.pixelInset.width);
		Click("showroom");
		Assert.Equal(1, Level);
		Click("done");
		Click("dk");
		Frame();
		Assert.True(Drawn(" Vegas Ave. Race") && Drawn("bifat"));
		Click("race");
		Assert.Contains("Activity plays enginesound\nVibrate\nVibrate", Printed);
		Frame();
		Assert.True(Drawn("load"));
		// The race level 3 arrives between 9.3 and 9.5 seconds after the race button.
		Wait(9.3f);
		Assert.Equal(2, Level);
		Wait(0.2f);
		Assert.Equal(3, Level);
	}

	[Fact]
	public void PlayerBikeSpeedsUpShiftsAndWheelies()
	{
		Race("Kowste", "dk");
		var bike = Find("Kowste").transform;
		// GET READY shows by 1.2 seconds and SHIFT NOW by 1.3. By then the icon is rotated past 60
		// degrees, and the speed readout shows ceil(sped) times 5.
		Wait(1.2f);
		Assert.True(Drawn("GET READY"));
		Wait(0.1f);
		Assert.True(Drawn("SHIFT NOW"));
		Assert.Contains(Engine.gui, g => g.kind == "DrawTexture" && g.content == "icon" && g.angle > 60);
		Assert.True(Drawn("" + (Mathf.CeilToInt(carGo.sped) * 5)));
		Click("shiftUp");
		Wait(1);
		Assert.Equal(2, carGo.gear);
		// Shifting into second lifts the nose: x goes from the level 270 to between 290 and 310,
		// and y rises above 0.3. After third, x is back near 270.
		Assert.InRange(bike.eulerAngles.x, 290, 310);
		Assert.True(bike.position.y > 0.3f);
		Click("shiftUp");
		Wait(1);
		Assert.InRange(bike.eulerAngles.x, 268, 272);
		Assert.True(carGo.sped > 8 && bike.position.z > -100);
		Assert.Equal(bike.position.z + Script<carGo>("player").camPos, Find("Main Camera").transform.position.z, 0.5f);
	}

	[Fact]
	public void RivalShiftsItselfToTopGear()
	{
		Race("Kowste", "dk");
		var rival = Script<EnemyBehaviour>("starter");
		Assert.InRange(rival.aleat, 0, 2);
		Assert.Equal("bruno", rival.enemycar.tag);
		Assert.InRange(rival.coef, 67 - 12, 71 - 12);
		int top = 0;
		// This runs up to 1500 frames (30 seconds), or until the level leaves the race, and keeps
		// the highest static gear the rival reaches.
		for (int i = 0; i < 1500 && Level == 3; i++)
		{
			Frame();
			top = System.Math.Max(top, EnemyBehaviour.gear);
		}
		Assert.Equal(6, top);
		Assert.True(rival.enemycar.transform.position.z > 0);
	}

	[Fact]
	public void FirstAcrossTheFinishWins()
	{
		Race("Kowste", "dk");
		// A z of 280 is 1 from the finish trigger at z 281, within 2, the half sum of their depths
		// 1 and 3. The bike therefore touches the line on the next frame and wins.
		Find("Kowste").transform.position = new Vector3(0, 0, 280);
		Wait(0.2f);
		Assert.Equal("winner", Script<finish>("finish").stat);
		Assert.Equal("finishcam", Camera.main.name);
		Wait(1.5f);
		Assert.Equal(4, Level);
		Assert.Equal((1, 1.5f, 1, 1f), (EnemyBehaviour.gear, EnemyBehaviour.sped, carGo.gear, carGo.sped));
	}

	[Fact]
	public void ResultAwardsTheWinOnce()
	{
		Race("Kowste", "dm");
		Find("Kowste").transform.position = new Vector3(0, 0, 280);
		Wait(2);
		Assert.Equal(4, Level);
		Wait(1);
		// The win on dm adds 15 xp, and 5000 to each of the garage's 10000 cash and score. One
		// more second leaves them unchanged, so the award is not repeated.
		Assert.Equal((15, 15000, 15000), (PlayerPrefs.GetInt("xp"), PlayerPrefs.GetInt("cash"), PlayerPrefs.GetInt("score")));
		Assert.Equal("win", Find("rezultat").renderer.material.mainTexture.name);
		Click("done");
		Assert.Equal(5, Level);
	}

	[Fact]
	public void MoviePlaysThenReturnsToTheGarage()
	{
		Menu();
		Go(5);
		// The movie runs on this timeline: by 9.5 seconds text1 on camera1, by 12 text2, by 13.5
		// camera2, by 15.5 camera3, and by 19.4 back in the garage.
		Wait(9.5f);
		Assert.Equal(1, PlayerPrefs.GetInt("movie"));
		Assert.Contains("control plays getin", Printed);
		Assert.True(Drawn("text1") && Camera.main.name == "camera1");
		Wait(2.5f);
		Assert.True(Drawn("text2"));
		Wait(1.5f);
		Assert.Equal("camera2", Camera.main.name);
		Assert.Contains("control plays usa\ncontrol plays start", Printed);
		Wait(2);
		Assert.Equal("camera3", Camera.main.name);
		Assert.Contains("control plays its sound", Printed);
		Wait(3.9f);
		Assert.Equal(1, Level);
	}

	[Fact]
	public void MusicFollowsTheCameraButIsParkedDuringTheRace()
	{
		// Music is built by the preloader and is still found after later loads. In the garage it
		// keeps the camera's z; in the race it sits at 5000 on each axis.
		Wait(8.2f);
		var music = Find("Music").transform;
		Go(1);
		Wait(1);
		Assert.Equal(Camera.main.transform.position.z, music.position.z, 0.5f);
		PlayerPrefs.SetString("car", "Kowste");
		Go(3);
		Frame();
		Assert.Equal(new Vector3(5000, 5000, 5000), music.position);
	}

	[Fact]
	public void SmokeStartsFourteenAndAHalfSecondsIn()
	{
		Race("Kowste", "ks");
		var smoke = Find("smoke").particleSystem;
		Wait(14.4f);
		Assert.False(smoke.isPlaying);
		Wait(0.2f);
		Assert.True(smoke.isPlaying);
	}

	[Fact]
	public void HudIsLaidOutFromTheScreenSize()
	{
		Race("Kowste", "ks");
		// At 800 by 480 these numbers are fractions of the screen: rpm x 280 = (800 - 240) / 2
		// with size 240 = 480 / 2, cork height 441.6 = 0.92 × 480, and ui y 446.4 = 0.93 × 480.
		// The ui object, built by the menu, is still there in the race.
		Assert.Equal("(280, -24, 240, 240)", Find("rpm").guiTexture.pixelInset.ToString());
		Assert.Equal("(160, -96, 240, 240)", Find("lrpm").guiTexture.pixelInset.ToString());
		Assert.Equal("(400, -96, 240, 240)", Find("rrpm").guiTexture.pixelInset.ToString());
		Assert.Equal("(40, -72, 160, 240)", Find("dshift").guiTexture.pixelInset.ToString());
		Assert.Equal("(0, 0, 800, 441.6)", Find("cork").guiTexture.pixelInset.ToString());
		Assert.Equal("(0, 446.4, 800, 38.4)", Find("ui").guiTexture.pixelInset.ToString());
	}
}
