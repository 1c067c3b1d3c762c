/*
 * Plays the game end to end through xUnit, as a player would. Each test resets the engine, sets
 * the platform, device generation and save path, and starts the host. It then feeds the host typed
 * lines such as "click START_FREE", "press GAS" or "frames 30". Tests check either the text the
 * host printed or the state of the singletons afterwards. Console, Application fields and
 * singleton instances are shared by the whole process, which is why test parallelization is turned
 * off and why each test calls start before any run.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each job tried through the example's scene and typed lines, as a player tries it.
/// </summary>
public class GameTests
{
	/// <summary>
	/// xUnit builds a new instance for every test, so each test gets its own empty save folder.
	/// Calling start twice in one test reuses that folder, which is how saved data is checked to
	/// survive a restart.
	/// </summary>
	string saveFolder = Path.Combine(Path.GetTempPath(),Guid.NewGuid().ToString());

	/// <summary>The game started afresh on this test's save; what it shows.</summary>
	string start(RuntimePlatform platform = RuntimePlatform.Android,iPhoneGeneration generation = iPhoneGeneration.Unknown)
	{
		// The settings are written after clearing the engine and before Host.start, so the start
		// that follows runs with this test's platform, device generation and save folder.
		Engine.clear();
		Application.platform = platform;
		iPhoneSettings.generation = generation;
		Application.persistentDataPath = saveFolder;
		return printed(Host.start);
	}

	static string printed(Action action)
	{
		// Every call installs a new writer, so the returned string holds only what this action
		// printed and nothing from earlier calls.
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		action();
		return output.ToString();
	}

	static string run(params string[] lines)
	{
		// All lines run in order inside one capture, so the text covers everything they printed,
		// including HUD lines written during "frames" steps.
		return printed(() => Array.ForEach(lines,Host.run));
	}

	static GameData data
	{
		get { return GameDataManager.Instance.gameData; }
	}

	static Managers managers
	{
		get { return Managers.Instance; }
	}

	static Transform car
	{
		get { return managers.carControlInput.transform; }
	}

	/// <summary>
	/// Only direct children are searched, and the first match by name wins. Null comes back when
	/// there is no match, so a misnamed child shows up as an exception at the caller.
	/// </summary>
	static GameObject child(Component parent,string name)
	{
		foreach(Transform child in parent.transform)
		{
			if(child.gameObject.name == name)
			{
				return child.gameObject;
			}
		}
		return null;
	}

	[Fact]
	public void homeMenuShowsTheSavedData()
	{
		start();
		data.totalMoney = 250;
		data.bestSpeed = 80;
		data.playerLastAcheivedLevel = 3;
		DatabaseManager.Instance.saveGame();
		// This second start reads back what saveGame wrote to the same folder.
		string home = start();
		Assert.Contains("[MAIN_MENU_HOME]",home);
		Assert.Contains("TotalMoney: 250\n",home);
		Assert.Contains("BestSpeed: 80 kph\n",home);
		Assert.Contains("PlayerCrashAllowanceCost: 100\n",home);
		Assert.Contains("ChaseStage: 3/16\n",home);

		// A script that asks for the UIManager in its own Awake, before the UIManager's, keeps it.
		Engine.clear();
		GameObject ui = new GameObject("UIManager");
		// The object is inactive while both components are added, so neither wakes during
		// AddComponent. Both wake on SetActive(true), with ReadsUIManager added first.
		ui.SetActive(false);
		ui.AddComponent<ReadsUIManager>();
		UIManager uiManager = ui.AddComponent<UIManager>();
		ui.SetActive(true);
		Assert.Same(uiManager,UIManager.Instance);
	}

	class ReadsUIManager : MonoBehaviour
	{
		void Awake()
		{
			Assert.NotNull(UIManager.Instance);
		}
	}

	[Fact]
	public void freeDriveShowsTheRunWithoutLevels()
	{
		start();
		string hud = run("click START_FREE","frames 45");
		Assert.Contains("[GAME_PLAY]",hud);
		Assert.Contains("Time: 0:01\n",hud);
		// Free drive has no cargo, so the count is shown as "-".
		Assert.Contains("CargoCount: -\n",hud);
		Assert.False(managers.gpsManager.arrow.activeSelf);
		Assert.All(managers.levelManager.levels,level => Assert.False(level.gameObject.activeSelf));
	}

	[Fact]
	public void onlyReachedLevelsStart()
	{
		start();
		run("click START_LEVEL","click LEVEL_2");
		UIWidget levels = UIManager.Instance.uiManinMenu.UI_Levels;
		Assert.Equal(UIManager.UIType.MAIN_MENU_LEVELS,UIManager.Instance.currentUI);
		// On a fresh save only LEVEL_1 is reachable. LEVEL_2 is dimmed to half alpha, and clicking
		// it leaves the levels menu open.
		Assert.Equal(.5f,child(levels,"LEVEL_2").GetComponent<UISprite>().alpha);
		Assert.Equal(1,child(levels,"LEVEL_1").GetComponent<UISprite>().alpha);
		string hud = run("click LEVEL_1");
		Assert.Contains("Time: 1:30\n",hud);
		Assert.Contains("CargoCount: 3 / 3\n",hud);
		// Level 1 starts with all three cargos, and 3 of 3 is shown as 100 percent.
		Assert.Contains("Percantage: %100\n",hud);
		Assert.True(managers.gpsManager.arrow.activeSelf);
	}

	[Fact]
	public void buttonsDriveTheCar()
	{
		start();
		run("click START_FREE","press GAS","frames 30");
		Assert.True(car.position.z > 1 && managers.playerManager.speed > 10);
		Assert.True(managers.camera.gameObject.GetComponent<CamSmoothFollow>().shake > 0);
		run("press LEFT","frames 15","release LEFT","release GAS","frames 2");
		// eulerAngles wraps into 0 to 360, so a small left yaw reads between 300 and 359.
		Assert.InRange(car.rotation.eulerAngles.y,300,359);
		Assert.Equal(0,managers.carControlInput.motorEngine);
		Assert.Equal(0,managers.carControlInput.steerWheel);
		// The brake stops the car first, so reverse then drives it to a negative speed.
		run("press BREAK","frames 30","release BREAK","press REVERSE","frames 30");
		Assert.True(managers.carControlInput.speed < 0);
	}

	[Fact]
	public void cameraCyclesThreePresets()
	{
		// Key C only works on the editor platform. Here the first switch gives distance 12, key C
		// gives height 15, and the third switch returns to distance 8 and height 4. On Android
		// (further down) key C leaves the distance at 8.
		start(RuntimePlatform.WindowsEditor);
		CamSmoothFollow follow = managers.camera.gameObject.GetComponent<CamSmoothFollow>();
		run("click START_FREE","click CAMERA");
		Assert.Equal(12,follow.distance);
		run("key C");
		Assert.Equal(15,follow.height);
		run("click CAMERA","frames 60");
		Assert.Equal(8,follow.distance);
		Assert.Contains("camera distance 8.0 height 4.0",run("frames 1"));
		start();
		run("click START_FREE","key C");
		Assert.Equal(8,managers.camera.gameObject.GetComponent<CamSmoothFollow>().distance);
	}

	[Fact]
	public void pauseStopsClockAndCar()
	{
		start();
		run("click START_FREE","press GAS","frames 30");
		string pause = run("click PAUSE");
		Vector3 position = car.position;
		float timer = managers.timeManager.timer;
		run("frames 30");
		Assert.Contains("TotalScore: 0\n",pause);
		Assert.Equal(position,car.position);
		// While paused, both the car and the level clock stay frozen.
		Assert.Equal(timer,managers.timeManager.timer);
		run("click RESUME","frames 5");
		Assert.True(car.position.z > position.z);
	}

	[Fact]
	public void aRunCountsOnceAndReplayStartsAfresh()
	{
		start();
		run("click START_FREE","press GAS","frames 60","click PAUSE","click HOME");
		int score = data.totalScore;
		Assert.True(score > 0);
		// Score is the distance in km times 1000, and money is score / 10. For example, 0.05 km
		// gives a score of 50 and 5 money.
		Assert.Equal((int)(data.currentDistance * 1000),score);
		Assert.Equal(score / 10,data.totalMoney);
		run("click START_LEVEL","click HOME");
		// Going through the levels menu and home again does not add the run a second time, and the
		// loaded save agrees.
		Assert.Equal(score,data.totalScore);
		Assert.Equal(score,DatabaseManager.Instance.loadGame().totalScore);
		run("click START_FREE","press GAS","frames 60","click PAUSE","click REPLAY");
		// Replay puts the car back at the origin and resets distance, while the abandoned run's
		// score is still added.
		Assert.Equal(Vector3.zero,car.position);
		Assert.Equal(0,managers.playerManager.distance);
		Assert.True(data.totalScore > score);
	}

	[Fact]
	public void levelIsWonAtTheDeliveryPointAndLostWhenTimeRunsOut()
	{
		start();
		string win = run("click START_LEVEL","click LEVEL_1","press GAS","frames 200");
		Assert.Equal(UIManager.UIType.MAIN_MENU_GAME_WIN,UIManager.Instance.currentUI);
		Assert.Contains("CurrentDistance: 0.1 km\n",win);
		Assert.Equal(2,data.playerLastAcheivedLevel);
		int score = data.totalScore;
		run("click NEXT");
		Assert.Equal(2,managers.levelManager.currentLevel);
		Assert.True(managers.levelManager.levels[1].gameObject.activeSelf && !managers.levelManager.levels[0].gameObject.activeSelf);
		// With a one-second limit the replayed level 2 times out within 40 frames. Losing adds no
		// score and keeps progress at 2.
		managers.levelManager.levelTime = 1;
		run("click PAUSE","click REPLAY","frames 40");
		Assert.Equal(UIManager.UIType.MAIN_MENU_GAME_OVER,UIManager.Instance.currentUI);
		Assert.Equal(score,data.totalScore);
		Assert.Equal(2,data.playerLastAcheivedLevel);

		data.playerLastAcheivedLevel = 16;
		// levelTime lives on the shared level manager, so it is put back before level 16 is
		// started.
		managers.levelManager.levelTime = 90;
		run("click HOME","click START_LEVEL","click LEVEL_16");
		// Placing the car at the level 16 delivery point wins in one frame. Progress stays at 16,
		// the last level.
		car.position = new Vector3(0,0,1598);
		run("frames 1");
		Assert.Equal(UIManager.UIType.MAIN_MENU_GAME_WIN,UIManager.Instance.currentUI);
		Assert.Equal(16,data.playerLastAcheivedLevel);
	}

	[Fact]
	public void replayPutsTheLevelBack()
	{
		start();
		string hud = run("click START_LEVEL","click LEVEL_1","drop CARGO1","frames 1");
		Assert.Contains("CargoCount: 2 / 3\n",hud);
		// Two of three cargos shows as 66, since the percentage is truncated.
		Assert.Contains("Percantage: %66\n",hud);
		Level level = managers.levelManager.levels[0];
		GameObject cargo = child(level,"CARGO2");
		// Moving CARGO2 and clearing the GPS target checks that replay restores cargo position,
		// zero velocity and the DELIVERY target.
		cargo.rigidbody.velocity = new Vector3(0,0,5);
		managers.gpsManager.setGpsTarget(null);
		run("frames 10","click PAUSE","click REPLAY");
		Assert.Contains("CargoCount: 3 / 3\n",run("frames 1"));
		Assert.True(child(level,"CARGO1").activeSelf);
		Assert.Equal(new Vector3(0,1.5f,0),cargo.transform.position);
		Assert.Equal(Vector3.zero,cargo.rigidbody.velocity);
		Assert.Equal(child(level,"DELIVERY"),managers.gpsManager.gpsTarget);
	}

	[Fact]
	public void crashAllowanceIsBoughtWithMoneyAndKept()
	{
		start();
		data.totalMoney = 300;
		run("click BUY_CRASH_ALLOWANCE");
		// 300 money buys exactly two allowances. The costs are 100 and then 200, which leaves 0,
		// and the next cost becomes 300.
		string bought = run("click BUY_CRASH_ALLOWANCE");
		Assert.Contains("TotalMoney: 0\n",bought);
		Assert.Contains("PlayerCrashAllowance: 2\n",bought);
		Assert.Contains("PlayerCrashAllowanceCost: 300\n",bought);
		Assert.Contains("Not enough money!",run("click BUY_CRASH_ALLOWANCE"));
		string again = start();
		Assert.Contains("PlayerCrashAllowance: 2\n",again);
		Assert.Contains("PlayerCrashAllowanceCost: 300\n",again);
	}

	[Fact]
	public void storeLinksOpenWhereShown()
	{
		start();
		Assert.Contains("open " + App.APP_STORE_URL,run("click RATE"));
		Assert.Contains("open " + BtnTryNewGame.TRY_GAME_URL,run("click TRY_NEW_GAME"));
		start(RuntimePlatform.IPhonePlayer);
		// On iPhone the try-game button is hidden, and an unknown line is reported without
		// changing the menu.
		Assert.Contains("TRY_NEW_GAME is not on screen",run("click TRY_NEW_GAME"));
		Assert.Contains("unknown line",run("jump"));
		Assert.Equal(UIManager.UIType.MAIN_MENU_HOME,UIManager.Instance.currentUI);
	}

	[Fact]
	public void hudIsScaledOnIpads()
	{
		start(RuntimePlatform.IPhonePlayer,iPhoneGeneration.iPad3Gen);
		Assert.Contains("HUD scale 0.65",run("click START_FREE"));
		start(RuntimePlatform.IPhonePlayer,iPhoneGeneration.iPadUnknown);
		// iPadUnknown is scaled like a known iPad, while iPhone5 keeps scale 1.
		Assert.Contains("HUD scale 0.65",run("click START_FREE"));
		start(RuntimePlatform.IPhonePlayer,iPhoneGeneration.iPhone5);
		Assert.Contains("HUD scale 1",run("click START_FREE"));
	}

	[Theory]
	[InlineData(0,"0:00")]
	[InlineData(75.9f,"1:15")]
	[InlineData(600,"10:00")]
	public void gameTimeIsMinutesAndSeconds(float seconds,string shown)
	{
		// Seconds are truncated and padded to two digits, while minutes are not padded. For
		// example, 75.9 gives "1:15" and 600 gives "10:00".
		Assert.Equal(shown,TimeManager.getGameTime(seconds));
	}
}
