/*
 * Tests that load a scene through the host, drive the scripts by SendMessage and Input, and assert
 * on the objects that Host keeps. The engine's state is static, so the constructor resets the
 * count and the left button before each test. Load must run before a test touches Host's fields,
 * because those fields are only set by the build.
 */
using UnityEngine;
using Xunit;

// Through the host's scenes. The engine's state is static: one class, so one test at a time.
public class GameTests
{
	/// <summary>
	/// xUnit builds a new instance for each test, so this reset runs before every test.
	/// </summary>
	public GameTests()
	{
		GameOver.Count = 0;
		Input.leftButton = false;
	}

	static void Load(int scene)
	{
		// LoadLevel clears the scene and records the request. Frame then builds it, sends Awake
		// and Start, and runs one FixedUpdate, Update and OnGUI.
		Application.LoadLevel(scene);
		Host.Frame();
	}

	[Fact]
	public void LevelButtonsLoadTheLevelSceneWithTheirNumber()
	{
		string[] buttons = { "NewGame", "One", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight" };
		for (int i = 0; i < 9; i++)
		{
			Load(0);
			Host.menu.gameObject.SendMessage(buttons[i]);
			Host.Frame();
			Assert.Equal(9, Application.loadedLevel);
			// NewGame (i = 0) and One both expect "Level 1", hence Max(i, 1).
			Assert.Equal("Level " + System.Math.Max(i, 1), Host.level.name);
		}
	}

	[Fact]
	public void VolumeFollowsTheSliderAndTheToggleIntoTheLevel()
	{
		Load(0);
		Host.menu.s.value = 0.3f;
		Host.Frame();
		Assert.Equal(0.3f, AudioListener.volume);
		Host.menu.t.value = false;
		Host.Frame();
		Assert.Equal(0f, AudioListener.volume);
		Load(9);
		// The volume is still 0 right after the build. Only after VolumeAllScenesBool is set does
		// the next frame carry the slider's 0.3 into the level's source.
		Assert.Equal(0f, Host.audio.volume);
		Menu.VolumeAllScenesBool = true;
		Host.Frame();
		Assert.Equal(0.3f, Host.audio.volume);
	}

	[Fact]
	public void QualityButtonsSetTheirLevels()
	{
		Load(0);
		string[] buttons = { "QualityFast", "QualityGood", "QualityFastest" };
		for (int i = 0; i < 3; i++)
		{
			Host.menu.gameObject.SendMessage(buttons[i]);
			// The expected levels are 2 * i + 1: QualityFast gives 1, QualityGood 3,
			// QualityFastest 5.
			Assert.Equal(2 * i + 1, QualitySettings.GetQualityLevel());
		}
	}

	[Fact]
	public void QuitStopsTheGame()
	{
		Load(0);
		Host.menu.gameObject.SendMessage("Quit");
		Assert.True(Application.quitting);
	}

	[Fact]
	public void PauseAndResumeDoNothingWhileLost()
	{
		Load(9);
		Host.level.SendMessage("Pause");
		Host.Frame();
		Assert.False(Host.sionik.active);
		Assert.True(Host.pausePanel.active && LevelMenu.isNoise);
		Host.youLose.SetActive(true);
		// While You lose is showing, PauseEnd leaves the pause panel up, and the Pause call
		// further down leaves it hidden.
		Host.level.SendMessage("PauseEnd");
		Assert.True(Host.pausePanel.active);
		Host.youLose.SetActive(false);
		Host.level.SendMessage("PauseEnd");
		Host.Frame();
		Assert.True(Host.sionik.active);
		Assert.False(Host.pausePanel.active || LevelMenu.isNoise);
		Host.youLose.SetActive(true);
		Host.level.SendMessage("Pause");
		Assert.False(Host.pausePanel.active);
	}

	[Fact]
	public void RetryReloadsTheLevelAndBackMenuLoadsTheMenu()
	{
		Load(9);
		GameObject ball = Host.ball;
		Host.level.SendMessage("Retry");
		Host.Frame();
		Assert.Equal(9, Application.loadedLevel);
		// A different ball object proves that Retry rebuilt the scene rather than keeping the old
		// objects.
		Assert.NotSame(ball, Host.ball);
		Host.level.SendMessage("BackMenu");
		Host.Frame();
		// Build adds Menu first, so a rebuilt menu scene has its object at index 0.
		Assert.Same(Host.menu.gameObject, GameObject.scene[0]);
	}

	[Fact]
	public void CountGrowsOnlyWhileFastOnAllAxesThenLoses()
	{
		Load(9);
		Host.ball.rigidbody.velocity = new Vector3(2, 2, 2);
		// Sixty frames of 0.02 seconds each make 1.2 seconds, and the label then reads "1".
		for (int i = 0; i < 60; i++) Host.Frame();
		Assert.Equal("1", Host.gameOver.label.text);
		Host.ball.rigidbody.velocity = new Vector3(2, 1, 2);
		Host.Frame();
		// A y speed of 1 is enough to reset Count to 0.
		Assert.Equal(0f, GameOver.Count);
		Host.ball.rigidbody.velocity = new Vector3(2, 2, 2);
		GameOver.Count = 4.99f;
		Host.Frame();
		Assert.False(Host.youLose.active);
		Host.Frame();
		Assert.True(Host.youLose.active && Host.gameOver.ste.enabled);
		Assert.False(Host.ball.active);
	}

	[Fact]
	public void DragMovesTheNearestHitObjectUntilTheMeterRunsOut()
	{
		Load(9);
		// The camera sits at z = -8, so the ray meets the ball at the origin before this second
		// collider at z = 3. Only the nearest hit is dragged.
		GameObject behind = new GameObject("Behind");
		behind.AddComponent<Collider>();
		behind.transform.position = new Vector3(0, 0, 3);
		Host.drag.objs = new GameObject[] { behind, Host.ball };
		Host.drag.maxForClamp = 310;
		Input.leftButton = true;
		Input.mousePosition = new Vector3(410, 320, 0);
		Host.Frame();
		// With maxForClamp at 310, the expected point takes y = 310 rather than the mouse's 320.
		// At depth 8 from the camera this lands on z = 0.
		Vector3 moved = Camera.main.ScreenToWorldPoint(new Vector3(410, 310, 8));
		Assert.Equal(moved, Host.ball.transform.position);
		Assert.Equal(3f, behind.transform.position.z);
		Assert.Equal(0.9995f, Host.drag.useScale.value, 4);
		// A Count of 5 stops the drag: the ball stays where the first frame put it.
		GameOver.Count = 5;
		Input.mousePosition = new Vector3(420, 320, 0);
		Host.Frame();
		Assert.Equal(moved, Host.ball.transform.position);
		Host.drag.useScale.value = 0.0004f;
		Host.Frame();
		Host.Frame();
		moved = Host.ball.transform.position;
		Host.drag.useScale.value = 1;
		Input.mousePosition = new Vector3(430, 320, 0);
		Host.Frame();
		Assert.Equal(moved, Host.ball.transform.position);
	}

	[Fact]
	public void ButtonsMoveTheTargetAlongItsOwnXWithinTheLimits()
	{
		Load(9);
		Transform target = Host.sionik.transform;
		Input.leftButton = true;
		Input.mousePosition = new Vector3(50, 30, 0);
		Host.Frame();
		// The point (50, 30) lies in the left button's rect, and one frame moves the target to z =
		// 0.2.
		Assert.Equal(0.2f, target.position.z, 4);
		target.position = new Vector3(0, 0, 3);
		Host.Frame();
		// At z = 3, the Left limit, holding the left button moves it no further.
		Assert.Equal(3f, target.position.z);
		Input.mousePosition = new Vector3(Screen.width - 50, 30, 0);
		Host.Frame();
		Assert.Equal(2.8f, target.position.z, 4);
		Host.level.SendMessage("Pause");
		Host.Frame();
		LevelMenu.isNoise = false;
		GameOver.Count = 5;
		Host.level.SendMessage("OnGUI");
		// After a Pause, even with isNoise cleared and Count set, a direct OnGUI leaves the target
		// where it was.
		Assert.Equal(2.8f, target.position.z, 4);
	}

	[Fact]
	public void TriggerEntryLoadsTheNextScene()
	{
		Load(9);
		Host.level.AddComponent<NextLevel>();
		Host.level.SendMessage("OnTriggerEnter");
		// Only the request is checked. No frame runs, so nothing is built.
		Assert.Equal(10, Application.levelToLoad);
	}

	[Fact]
	public void BoardAndCubeTurnEachFrame()
	{
		Load(9);
		Host.Frame();
		// Build adds the camera first, then Board and Cube at indices 1 and 2. These angles are
		// their totals after the two frames since the build.
		Assert.Equal(new Vector3(1.2f, 0, 0), GameObject.scene[1].transform.eulerAngles);
		Assert.Equal(new Vector3(0, 0, 0.2f), GameObject.scene[2].transform.eulerAngles);
	}
}
