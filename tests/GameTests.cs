/*
 * Drives the host through Program.Load and Program.Frame with scripted input lines, then checks
 * the outcome as substrings of Program.State or through Program.level. The tests cover the menus,
 * player movement, hazards, the finish and the moving objects of level 1.
 */
using UnityEngine;
using Xunit;

public class GameTests {
	/// <summary>
	/// Load resets the whole scene, so each Play starts fresh, and the frames' return values are
	/// ignored.
	/// </summary>
	static void Play (int level, params string[] lines) {
		Program.Load (level);
		foreach (var line in lines) Program.Frame (line);
	}
	static void Sees (params string[] parts) {
		foreach (var part in parts) Assert.Contains (part, Program.State ());
	}

	[Theory]
	[InlineData (0, "Start")]
	[InlineData (2, "Restart")]
	public void MenusLoadTheGameOrEnd (int menu, string button) {
		Play (menu, "");
		Assert.Equal (menu, Program.level);
		Assert.True (Program.Frame ("click " + button));
		Assert.Equal (1, Program.level);
		Program.Load (menu);
		Assert.False (Program.Frame ("click Exit"));
	}

	[Fact]
	public void ArrowsRunAndTurn () {
		Play (1, "RightArrow");
		// The trailing space keeps "facing 0" from also matching a longer number such as 0.5.
		Sees ("velocity (2, 0) facing 0 ");
		Play (1, "LeftArrow DownArrow", "");
		Sees ("velocity (-1, 0) facing 180 ", "Vel=-1 ");
	}

	[Fact]
	public void JumpsOnlyFromTheGround () {
		Play (1, "UpArrow");
		Sees ("velocity (0, 32)");
		// Moving Ground to y -50 puts its box at -55 to -45, clear of the segment from LineStart
		// (0, 0) to LineEnd (0, -14), so the jump frame finds no ground.
		Play (1, "at Ground 0 -50", "UpArrow");
		Sees ("velocity (0, 0)");
	}

	[Fact]
	public void CrouchShrinksTheCollider () {
		Play (1, "DownArrow");
		Sees ("size (19, 14) ", "Down=True");
		Program.Frame ("");
		Sees ("size (19, 26) ", "Down=False");
	}

	[Theory]
	[InlineData ("Killer", 0, 2)]
	[InlineData ("Destroyer", 0, 2)]
	[InlineData ("Enemy", 30, 2)]
	[InlineData ("Enemy", 42, 2)]
	[InlineData ("Enemy", 38, 1)]
	public void HazardsLoseTheGame (string hazard, int x, int level) {
		Play (1, $"at Player {x} 0", "touch Player " + hazard);
		Assert.Equal (level, Program.level);
	}

	[Fact]
	public void FinishStopsThePlayerAndLosesAfter201Frames () {
		Play (1, "touch Player GameEnd");
		// The touch frame plus these 200 frames leave level 1 in place; the next frame is the
		// 201st and loads level 2.
		for (int i = 0; i < 200; i++) Program.Frame ("RightArrow");
		Sees ("level 1 ", "velocity (0, 0)", "Ende=True");
		Program.Frame ("");
		Assert.Equal (2, Program.level);
	}

	[Fact]
	public void MudSlowsRunning () {
		Play (1, "touch Player MudSlowingTrigger", "RightArrow");
		Sees ("velocity (1.3, 0)");
		Play (1, "touch Player MudSlowingTrigger", "LeftArrow");
		Sees ("velocity (-1.3, 0)");
	}

	[Fact]
	public void CarriageSetsPusherUntilLeft () {
		Play (1, "touch Player CarrigeA", "");
		Sees ("Pusher=True");
		Play (1, "touch Player PalisadeA", "leave Player PalisadeA", "");
		Sees ("Pusher=False");
	}

	[Fact]
	public void CameraAndBackgroundsFollowThePlayerInsideBounds () {
		Play (1, "at Player 50 0");
		Sees ("Main Camera (52, 0, -10)", "FarBackground (36.4, -1.38, 2)", "MiddleBackground (26, -0.5, 1)", "Frontground (20, -3.35, -6)", "FireBackground (31.2, 1.9, 1.4)");
		Program.Frame ("at Player 500 100");
		// The camera stops at x 163.33 and y 5 here, and at -3.33 and -5 below. These match the
		// Bounds box, x -10 to 170 and y -10 to 10, narrowed by half the view: 5 high and
		// 5·800/600 ≈ 6.67 wide.
		Sees ("Main Camera (163.33, 5, -10)");
		Program.Frame ("at Player -50 -100");
		Sees ("Main Camera (-3.33, -5, -10)");
	}

	[Fact]
	public void FireFlickersAndCarriageMoves () {
		Program.Load (1);
		var seen = "";
		for (int i = 0; i < 11; i++) {
			Program.Frame ("");
			seen += GameObject.Find ("Fire").transform.position + " ";
		}
		Assert.Equal ("(10, 2, 0) (10, 2.1, 0) (10, 2.1, 0) (9.9, 2.1, 0) (9.9, 2.1, 0) (9.9, 2, 0) (9.9, 2, 0) (10, 2, 0) (10, 2, 0) (10, 2, 0) (10, 2.1, 0) ", seen);
		Sees ("Carrige (60.55, -10, 0)", "CarrigeA (58.55, -11, 0)");
	}

	[Fact]
	public void EnemyRunsPast30AndIsDestroyed () {
		Play (1, "at Player 30 0");
		Sees ("Enemy (45, -10, 0)");
		Program.Frame ("at Player 31 0");
		Sees ("Enemy (44.9, -10, 0)");
		Play (1, "touch Enemy EnemyDestroyer", "touch Killer EnemyDestroyer");
		Assert.DoesNotContain ("Enemy (", Program.State ());
		Assert.DoesNotContain ("Killer", Program.State ());
	}

	[Fact]
	public void EndTextComesInPast146 () {
		Play (1, "at Player 146 0");
		Sees ("Text (150, 3, 0)");
		Play (1, "at Player 147 0");
		Sees ("Text (149.9, 3, 0)");
		for (int i = 0; i < 40; i++) Program.Frame ("");
		Sees ("Text (147, 3, 0)");
	}
}
