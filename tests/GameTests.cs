using System.Linq;
using Xunit;

// Each test plays the example's level anew, so the scripts' and the engine's statics are reset.
public class GameTests
{
	static string[] Run (params string[] args) {
		return Level.Run(args).ToArray();
	}

	[Theory]
	[InlineData("1", "blueR b c d")]
	[InlineData("2", "RedR a b c")]
	[InlineData("3", "WhiteR a b d")]
	[InlineData("4", "GreenR a c d")]
	[InlineData("5", "")]
	public void EachBusShowsItsOwnColourAndThreeOfABCD (string bus, string shown) {
		Assert.StartsWith("start: shown: " + shown + " |", Run(bus, "1")[0]);
	}

	[Fact]
	public void WarningShowsTheControls () {
		Assert.StartsWith("warning: shown: controls |", Run("0", "1", "warning")[1]);
	}

	[Theory]
	[InlineData("1", "Dia_Success", "0")]
	[InlineData("2", "Dia_Win", "0")]
	[InlineData("3", "Dia_Win_2", "0")]
	[InlineData("4", "Dia_Win_3", "0")]
	[InlineData("5", "Dia_Win_4", "0")]
	[InlineData("6", "", "1")]
	public void WinnerShowsTheLevelsWinDialogAFrameLater (string level, string dialog, string timeScale) {
		var lines = Run("0", level, "winner");
		// The line right after the winner message shows no panel; the dialog is expected only
		// after the following frame, and for level 6 no dialog appears and timeScale stays 1.
		Assert.StartsWith("winner: shown:  |", lines[1]);
		Assert.StartsWith("frame: shown: " + dialog + " |", lines[2]);
		Assert.EndsWith("timeScale: " + timeScale, lines[2]);
	}

	[Theory]
	[InlineData("lambor")]
	[InlineData("porche")]
	[InlineData("prado")]
	[InlineData("bluecar")]
	[InlineData("lambor2")]
	public void AHitCarStandsForOneFrameThenDrivesOnAndCostsALife (string car) {
		var lines = Run("0", "1", car, "ground");
		Assert.Contains("lives: 2 |", lines[1]);
		Assert.Contains(car + " off 0.2", lines[1]);
		Assert.Contains(car + " on 0.2", lines[2]);
		Assert.Contains(car + " on 0.4", lines[4]);
	}

	[Fact]
	public void ACrashCostsALife () {
		var line = Run("0", "1", "wall")[1];
		Assert.Contains("lives: 2 |", line);
		Assert.Contains("sounds: crash |", line);
	}

	[Theory]
	[InlineData("ground", 3)]
	[InlineData("parkref", 3)]
	[InlineData("switch", 3)]
	[InlineData("wall cone", 2)]
	[InlineData("wall -ground cone", 2)]
	[InlineData("wall -wall cone", 1)]
	public void OneCrashCountsOnceUntilTheBusLeavesAColliderThatIsNotGround (string things, int lives) {
		Assert.Contains("lives: " + lives + " |", Run(new[] { "0", "1" }.Concat(things.Split(' ')).ToArray()).Last());
	}

	[Fact]
	public void TheLastLifeShowsTheLossDialogAndStopsTheBus () {
		var lines = Run("0", "1", "wall", "-wall", "wall", "-wall", "cone");
		Assert.StartsWith("frame: shown:  | lives: 1 |", lines[8]);
		Assert.StartsWith("cone: shown: Dia_Win_5 | lives: 0 |", lines[9]);
		Assert.EndsWith("sounds: crash crash crash fail | kinematic: True | timeScale: 0", lines[9]);
	}

	[Fact]
	public void WaterShowsTheLossDialog () {
		Assert.StartsWith("water: shown: Dia_Win_5 |", Run("0", "1", "water")[1]);
	}
}
