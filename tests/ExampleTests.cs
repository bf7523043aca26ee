/*
 * Runs Example.Main with chosen arguments and checks its printed lines for the saved skin, its
 * colour, the effect on the car and the locked buttons.
 */
using System;
using System.IO;
using Xunit;

public class ExampleTests
{
	static string Run(params string[] args)
	{
		StringWriter output = new StringWriter();
		// Each run gets a fresh writer, so only that run's output is returned.
		Console.SetOut(output);
		Example.Main(args);
		return output.ToString();
	}

	[Fact]
	public void SceneLoadShowsTheSavedSkin()
	{
		Assert.Contains("skinID 3, red 180, on the car: Effect3(Clone)\n", Run("skinID=3"));
	}

	[Fact]
	public void ButtonSavesItsNumberLessOneAndLeavesOnlyItsEffect()
	{
		Assert.Contains("skinID 1, red 60, on the car: Effect1(Clone)\n", Run("skinID=0", "BoostUpgrade0=3", "SpeedUpgrade0=0", "HealthUpgrade0=0", "2"));
	}

	[Theory]
	[InlineData("BoostUpgrade0=2", "locked: 2 3 4 5")]
	[InlineData("BoostUpgrade0=3", "locked: 3 4 5")]
	[InlineData("SpeedUpgrade0=4", "locked: 3 4 5")]
	[InlineData("SpeedUpgrade0=5", "locked: 4 5")]
	[InlineData("HealthUpgrade0=6", "locked: 4 5")]
	[InlineData("HealthUpgrade0=7", "locked: 5")]
	[InlineData("BoostUpgrade0=8", "locked: 5")]
	[InlineData("BoostUpgrade0=9", "locked: ")]
	public void ALevelAboveEachThresholdOpensItsCar(string level, string locked)
	{
		// All three levels start at 0 and the last argument overwrites one of them, since a later
		// SetInt replaces the earlier value.
		Assert.Contains(locked + "\n", Run("skinID=0", "BoostUpgrade0=0", "SpeedUpgrade0=0", "HealthUpgrade0=0", level));
	}
}
