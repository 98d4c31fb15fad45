/*
 * Tests that drive the game from the menu or a started race by clicking buttons, stepping frames
 * and waiting, then check saved PlayerPrefs, script fields, the current level and which elements
 * are drawn. Each test sets up the saved values it needs before the first Menu or Race call.
 * Values set directly on script fields, such as a result or track, stand in for the player's
 * choices between steps.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rules, branches and error paths that the jobs rest on.</summary>
public class RuleTests : Game
{
	[Fact]
	public void GarageSellsAtThePriceNotOneLessAndStopsAtTheEnds()
	{
		Menu();
		Go(1);
		var showroom = Script<CameraBehaviour>("showroom");
		Frame();
		Assert.False(Drawn("prev"));
		// The rows are the bikes in showroom order. For each bike, cash one below the price leaves
		// both the cash and the saved car unchanged. Cash at exactly the price saves the bike and
		// leaves 0 cash: for Seykuzi, 14999 stays 14999, while 15000 buys it.
		foreach (var (bike, price) in new[] { ("Seykuzi", 15000), ("Yawachi", 80000), ("Howden", 18000), ("Pankrol", 50000), ("Kowste", 10000), ("Dungasti", 100000) })
		{
			showroom.cash = price - 1;
			Click("buy");
			Assert.Equal(price - 1, showroom.cash);
			Assert.NotEqual(bike, PlayerPrefs.GetString("car"));
			showroom.cash = price;
			Click("buy");
			Assert.Equal((bike, 0), (PlayerPrefs.GetString("car"), PlayerPrefs.GetInt("cash")));
			// The last bike skips next, so the checks after the loop see the showroom stopped at
			// its final entry.
			if (bike != "Dungasti") Click("next");
		}
		Frame();
		Assert.False(Drawn("next"));
		Assert.True(Drawn("prev"));
	}

	[Fact]
	public void EachPurchaseShowsThePurchasedPopupForTwoSeconds()
	{
		// 25000 pays 15000 for the first bike, leaving 10000. After four next clicks that is
		// exactly the price of the fifth bike.
		PlayerPrefs.SetInt("cash", 25000);
		Menu();
		Go(1);
		Click("buy");
		// Waiting three seconds lets the first popup expire, so the checks below time only the
		// second purchase.
		Wait(3);
		for (int i = 0; i < 4; i++) Click("next");
		Click("buy");
		// 1.9 and 2.1 seconds fall on either side of the two-second window.
		Wait(1.9f);
		Assert.True(Drawn("purchased"));
		Wait(0.2f);
		Assert.False(Drawn("purchased"));
	}

	[Fact]
	public void ResultAwardsByTrackAndResultOncePerVisitToThePicker()
	{
		Menu();
		Go(1);
		Frame();
		var activity = Script<activity>("Activity");
		(int, int, int) Saved() => (PlayerPrefs.GetInt("xp"), PlayerPrefs.GetInt("cash"), PlayerPrefs.GetInt("score"));
		// Score rises by the same amount as cash. A win on dk adds 10 xp, 2000 cash and 2000
		// score.
		foreach (var (track, stat, xp, cash) in new[] { ("ks", "winner", 5, 1500), ("dk", "winner", 10, 2000), ("dm", "winner", 15, 5000), ("ks", "loser", 2, 25), ("dk", "loser", 3, 50), ("dm", "loser", 4, 75) })
		{
			Go(2);
			Click(track);
			activity.stat = stat;
			var (xp0, cash0, score0) = Saved();
			Go(4);
			Wait(0.1f);
			Assert.Equal((xp0 + xp, cash0 + cash, score0 + cash), Saved());
			Assert.Equal(stat == "winner" ? "win" : "lost", Find("rezultat").renderer.material.mainTexture.name);
		}
		// Returning to the result level without passing through the picker must award nothing.
		var before = Saved();
		Go(4);
		Wait(0.1f);
		Assert.Equal(before, Saved());
	}

	[Fact]
	public void RaceWithoutABikeShowsTheNoBikeMessage()
	{
		Menu();
		Go(1);
		Frame();
		Go(2);
		Click("ks");
		// No bike was bought, so no car is saved.
		Click("race");
		Frame();
		Assert.True(Drawn("nocar"));
		Assert.False(Drawn("load"));
		Wait(2.1f);
		Assert.False(Drawn("nocar"));
		// The level is still 2 well after the message has gone, so no race was loaded.
		Wait(8);
		Assert.Equal(2, Level);
	}

	[Fact]
	public void RivalHandicapShiftPointAndModelFollowTheSavedBikeTrackAndXp()
	{
		Race("Kowste", "dk");
		var rival = Script<EnemyBehaviour>("starter");
		var activity = Script<activity>("Activity");
		// Handicap points rise by 2 as the price falls, from Dungasti at 2 to Kowste at 12. Names
		// not in the showroom get 0.
		foreach (var (bike, points) in new[] { ("Dungasti", 2), ("Yawachi", 4), ("Pankrol", 6), ("Howden", 8), ("Seykuzi", 10), ("Kowste", 12), ("N/A", 0), ("Ferrasti", 0) })
		{
			PlayerPrefs.SetString("car", bike);
			// Resetting the points ensures that each checked value comes from this call alone.
			rival.points = 0;
			rival.Main();
			Assert.Equal(points, rival.points);
		}
		foreach (var (track, low, high) in new[] { ("ks", 57, 66), ("dk", 67, 71), ("dm", 72, 85) })
		{
			activity.arata = track;
			// Three hundred draws are expected to reach both inclusive ends, for example 57 and 66
			// on ks.
			var coefs = Enumerable.Range(0, 300).Select(_ => { rival.Main(); return rival.coef; }).ToList();
			Assert.Equal((low, high), (coefs.Min(), coefs.Max()));
		}
		// The xp limits of 10, 50 and 100 are inclusive. At 10 xp the picks run 0 to 2, and at 11
		// xp they run 0 to 3.
		foreach (var (xp, top) in new[] { (10, 2), (11, 3), (50, 3), (51, 4), (100, 4), (101, 5) })
		{
			PlayerPrefs.SetInt("xp", xp);
			var picks = Enumerable.Range(0, 300).Select(_ => { rival.Main(); return rival.aleat; }).ToList();
			Assert.Equal((0, top), (picks.Min(), picks.Max()));
		}
	}

	[Fact]
	public void GearStaysBetweenOneAndSix()
	{
		Race("Kowste", "ks");
		var gears = Script<Gears>("Gars");
		Click("shiftDown");
		Assert.Equal(1, gears.gear);
		// Shifting down at gear 1 keeps gear 1, and seven shifts up stop at 6.
		for (int i = 0; i < 7; i++) Click("shiftUp");
		Assert.Equal(6, gears.gear);
		Click("shiftDown");
		Assert.Equal(5, gears.gear);
	}

	[Fact]
	public void RivalAcrossFirstMakesThePlayerLose()
	{
		Race("Kowste", "dk");
		Script<EnemyBehaviour>("starter").enemycar.transform.position = new Vector3(5, 0, 280);
		Wait(0.1f);
		var finish = Script<finish>("finish");
		// The rival at the line alone sets no result. The player crossing second then sets loser.
		Assert.Null(finish.stat);
		Find("Kowste").transform.position = new Vector3(0, 0, 280);
		Wait(0.1f);
		Assert.Equal("loser", finish.stat);
		Wait(1.5f);
		Assert.Equal(4, Level);
		Assert.Equal("lost", Find("rezultat").renderer.material.mainTexture.name);
	}

	[Fact]
	public void ExitWithoutTheHouseAdIsAPlainQuestion()
	{
		WWW.root = Directory.CreateTempSubdirectory().FullName;
		Directory.CreateDirectory(Path.Combine(WWW.root, "ads.example"));
		// The last field of the ad line becomes showLink.
		File.WriteAllText(Path.Combine(WWW.root, "ads.example", "ads.php"), "http://ads.example/banners/Other.jpg|market://details?id=other|0");
		Menu();
		Wait(0.1f);
		Assert.Equal("0", Script<exit>("exit").showLink);
		// Opening exit pauses time, shows only yes and no, and hides the menu and the banner.
		Click("h");
		Assert.Equal(0, Time.timeScale);
		Frame();
		Assert.True(Drawn("yes") && Drawn("no"));
		Assert.False(Drawn("h") || Drawn("Other") || Drawn("backg"));
		Click("no");
		Assert.Equal(1, Time.timeScale);
		Frame();
		Assert.True(Drawn("h"));
	}

	[Fact]
	public void ResetShowsOnlyWhileCarCashMovieOrXpIsSaved()
	{
		// A saved score alone does not show reset.
		PlayerPrefs.SetInt("score", 1);
		Menu();
		Assert.False(Drawn("reset"));
		foreach (var key in new[] { "car", "cash", "movie", "xp" })
		{
			PlayerPrefs.SetInt(key, 1);
			Frame();
			Assert.True(Drawn("reset"), key);
			// Deleting each key makes the next key tested on its own.
			PlayerPrefs.DeleteKey(key);
		}
	}
}
