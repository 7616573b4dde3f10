/*
 * Checks that each task pays 10 cash and a point for its right answer and takes the 10 back for a
 * wrong one, and that the lawn and paint answers round at the right step. Those two tests try
 * seeds until the two ways of rounding differ, so a correct press proves which one the task uses.
 */
using UnityEngine;
using Xunit;

public class TaskTests : Session
{
    [Fact]
    public void EachTaskRewardsItsOneRightAnswerAndReturnsToThePreTaskScene()
    {
        for (int task = 3; task <= 10; task++)
        {
            Program.Open(task);
            // Only the first press of a task counts.
            Do("pButton" + RightButton(), "pButton" + RightButton());
            Assert.Equal("Correct!", Text("popupmessage"));
            Assert.Equal(110, Score.cash);
            Assert.Equal(task - 2, Score.score);
            Assert.Equal(task >= 9, Score.ChocoCakeMade);
            Do("wait 2");
            Assert.Equal(2, Scene);

            Program.Open(task);
            // RightButton() % 4 + 1 is the next button round, 4 going to 1, so it is a wrong one.
            Do("pButton" + (RightButton() % 4 + 1), "pButton" + RightButton());
            Assert.Equal("Wrong!", Text("popupmessage"));
            Assert.Equal(100, Score.cash);
            Assert.Equal(task - 2, Score.score);
        }
    }

    [Fact]
    public void LawnCanistersCoverTheFractionOfALitre()
    {
        int seed = 0, lawn, efficiency, canister;
        do
        {
            Random.InitState(seed++);
            Program.Open(3);
            lawn = Number("tLenght") * Number("tWidth");
            efficiency = Number("tFuelE");
            canister = Number("tGasCan");
        }
        while ((lawn + efficiency * canister - 1) / (efficiency * canister) == (lawn / efficiency + canister - 1) / canister);
        int canisters = (lawn + efficiency * canister - 1) / (efficiency * canister);
        Do("ShowAnswer", "pButton" + ButtonShowing(canisters.ToString()));
        Assert.Equal("Correct!", Text("popupmessage"));
        // The explanation shows the litres as a float, 12.5 in that example.
        string litres = (lawn / (float)efficiency).ToString();
        Assert.EndsWith(") / " + efficiency + " = " + litres + "\n" + litres + " / " + canister + " = " + canisters, Text("TextBox"));
    }

    [Fact]
    public void PaintTinsCoverTheFractionOfALitre()
    {
        int seed = 0, bothSides, coverage, tin;
        do
        {
            Random.InitState(seed++);
            Program.Open(4);
            bothSides = Number("tL") * Number("tW") * 2;
            coverage = Number("tpait");
            tin = Number("tlitres");
        }
        while (Tins(bothSides / coverage, tin) == Tins((bothSides + coverage - 1) / coverage, tin));
        Do("pButton" + ButtonShowing(Tins((bothSides + coverage - 1) / coverage, tin).ToString()));
        Assert.Equal("Correct!", Text("popupmessage"));
    }

    static int Tins(int litres, int tin)
    {
        return (litres + tin - 1) / tin;
    }
}
