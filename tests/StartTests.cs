/*
 * Tests the start screen state after App.Start, the limits of difficulty (1 to 5) and exercise
 * count (1 to 10), and which button a click reaches when hidden buttons share its position.
 */
using Xunit;
using B = Button.Button;
using D = Describe.Describe;

namespace Project_Altalix.Tests
{
	public class StartTests
	{
		[Fact]
		public void StartShowsTheStartScreen()
		{
			App.Start();
			Assert.Equal(1, D.N_Window);
			foreach (var b in new[] { B.GenerateButton, B.IncreaseDifficultyButton, B.DecreaseDifficultyButton, B.IncreaseCountButton, B.DecreaseCountButton, B.ManyWaysButton, B.FileWayButton, B.HelpButton })
				Assert.True(b.Visible, b.Text);
			Assert.False(B.BackButton.Visible);
			Assert.False(B.ShowWayButton.Visible);
			App.AssertWindow(480, 600);
		}

		[Fact]
		public void DifficultyStaysFromOneToFive()
		{
			App.Start();
			// Six clicks is one more than the range needs, so a result of 5 shows the value stops
			// at the limit rather than just reaching it.
			for (int k = 0; k < 6; k++) B.IncreaseDifficultyButton.OnClick();
			Assert.Equal(5, D.dif);
			for (int k = 0; k < 6; k++) B.DecreaseDifficultyButton.OnClick();
			Assert.Equal(1, D.dif);
		}

		[Fact]
		public void CountStaysFromOneToTen()
		{
			App.Start();
			// Eleven clicks go one past the range of ten, so the upper limit is actually tested.
			for (int k = 0; k < 11; k++) B.IncreaseCountButton.OnClick();
			Assert.Equal(10, D.generation);
			for (int k = 0; k < 11; k++) B.DecreaseCountButton.OnClick();
			Assert.Equal(1, D.generation);
		}

		[Fact]
		public void LeftClickGoesToTheShownButtonAndNotToTheHiddenOneAboveIt()
		{
			App.Start();
			// Back and Show route lie hidden over Generate at (20, 20).
			GraphABC.GraphABC.OnMouseDown(20, 20, 1);
			Assert.Equal(11, B.GenerateButton.Left);
			// Releasing at the same point completes the click on Generate, which opens window 2
			// and relabels the button.
			GraphABC.GraphABC.OnMouseUp(20, 20, 1);
			Assert.Equal(2, D.N_Window);
			Assert.Equal("Сгенерировать еще", B.GenerateButton.Text);
		}
	}
}
