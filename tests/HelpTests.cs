/*
 * Tests the help screen, which is window 3 at 1120 by 800 and shows only the Back button. Back
 * must return to the window that help was opened from: the start screen (window 1, 480 by 600) or
 * the main window (window 2, 1000 by 800). Coming back to the main window must keep the same route
 * and cost.
 */
using Xunit;
using B = Button.Button;
using D = Describe.Describe;

namespace Project_Altalix.Tests
{
	public class HelpTests
	{
		/// <summary>
		/// This is a helper shared by both tests rather than a test of its own; passing each
		/// button's text as the message makes a failed assertion name the button.
		/// </summary>
		static void HelpShowsOnlyBack()
		{
			B.HelpButton.OnClick();
			Assert.Equal(3, D.N_Window);
			App.AssertWindow(1120, 800);
			foreach (var b in new[] { B.GenerateButton, B.IncreaseDifficultyButton, B.DecreaseDifficultyButton, B.IncreaseCountButton, B.DecreaseCountButton, B.ManyWaysButton, B.FileWayButton, B.HelpButton, B.ShowWayButton })
				Assert.False(b.Visible, b.Text);
			Assert.True(B.BackButton.Visible);
		}

		[Fact]
		public void HelpReturnsToTheStartScreen()
		{
			App.Start();
			HelpShowsOnlyBack();
			B.BackButton.OnClick();
			Assert.Equal(1, D.N_Window);
			App.AssertWindow(480, 600);
			Assert.True(B.GenerateButton.Visible);
			Assert.True(B.HelpButton.Visible);
			Assert.False(B.BackButton.Visible);
			Assert.False(B.ShowWayButton.Visible);
		}

		[Fact]
		public void HelpReturnsToTheMainWindowWithTheSameRoute()
		{
			App.Start();
			B.GenerateButton.OnClick();
			// The route and its final total are recorded before help opens, so the later checks
			// show that going back does not generate a new graph.
			string[] route = D.Current_Way;
			int cost = D.Graph[D.GraphHeight - 1][D.GraphWidth - 1]._NewMinWayVal;
			HelpShowsOnlyBack();
			B.BackButton.OnClick();
			Assert.Equal(2, D.N_Window);
			App.AssertWindow(1000, 800);
			Assert.True(B.ShowWayButton.Visible);
			Assert.True(B.GenerateButton.Visible);
			Assert.False(B.BackButton.Visible);
			Assert.Equal(route, D.Current_Way);
			Assert.Equal(cost, D.Graph[D.GraphHeight - 1][D.GraphWidth - 1]._NewMinWayVal);
		}
	}
}
