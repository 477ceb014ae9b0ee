/*
 * Tests for Program's timetable builder. The run helper resets Program's static timetable and
 * picked-row list, captures the console while insert runs, and parses each printed line into a row
 * of space-separated cells. One test repeats run 40 times under a time limit and checks every grid
 * against layout rules. The other test checks that check rejects rows already in the picked list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace test.Tests
{
    public class ProgramTests
    {
        static string[][] run()
        {
            // The timetable and picked rows are static, so each run starts from a fresh 12 by 7
            // grid and an empty list; otherwise earlier runs would carry over.
            Program.timetable = new string[12, 7];
            Program.pickedRows.Clear();
            StringWriter output = new StringWriter();
            TextWriter old = Console.Out;
            Console.SetOut(output);
            try
            {
                new Program().insert(new string[] { "t1", "t2", "t3", "t4", "t5" });
            }
            finally
            {
                // Restoring in finally gives later code the real console even when insert throws.
                Console.SetOut(old);
            }
            return output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries)
                .Select(line => line.Split(' ', StringSplitOptions.RemoveEmptyEntries)).ToArray();
        }

        [Fact]
        public async Task InsertPrintsASoundTimetableEveryTime()
        {
            List<string[][]> grids = new List<string[][]>();
            Task runs = Task.Run(() =>
            {
                for (int n = 0; n < 40; n++)
                {
                    grids.Add(run());
                }
            });
            // The 30-second delay bounds an insert that never returns; the await after it rethrows
            // any exception from the runs.
            Assert.True(await Task.WhenAny(runs, Task.Delay(TimeSpan.FromSeconds(30))) == runs, "insert did not end");
            await runs;

            string[] teacher = Enumerable.Range(1, 12).Select(t => "t" + t).ToArray();
            foreach (string[][] grid in grids)
            {
                Assert.Equal(12, grid.Length);
                Assert.All(grid, line => Assert.Equal(7, line.Length));
                // A cell must be a teacher name t1 to t12 or "_" for an empty slot.
                Assert.All(grid.SelectMany(line => line), cell => Assert.Contains(cell, teacher.Append("_")));
                List<int> starts = new List<int>();
                foreach (string t in teacher)
                {
                    List<int> pairs = new List<int>();
                    for (int i = 0; i < 12; i++)
                    {
                        for (int j = 0; j < 6; j++)
                        {
                            if (grid[i][j] == t && grid[i][j + 1] == t)
                            {
                                pairs.Add(j);
                            }
                        }
                    }
                    Assert.Single(pairs);
                    // Each teacher's single adjacent pair starts at period 0, 2 or 5.
                    Assert.Contains(pairs[0], new[] { 0, 2, 5 });
                    starts.Add(pairs[0]);
                    // A pair starting at 0 means five cells in total for that teacher; a start of
                    // 2 or 5 means the pair alone, two cells.
                    Assert.Equal(pairs[0] == 0 ? 5 : 2, grid.SelectMany(line => line).Count(cell => cell == t));
                }
                // The twelve teachers split evenly, four per start period.
                Assert.All(new[] { 0, 2, 5 }, s => Assert.Equal(4, starts.Count(x => x == s)));
                for (int j = 0; j < 7; j++)
                {
                    List<string> period = grid.Select(line => line[j]).Where(cell => cell != "_").ToList();
                    // No teacher may fill two rows in the same period.
                    Assert.Equal(period.Count, period.Distinct().Count());
                }
            }
        }

        [Fact]
        public void CheckIsFalseOnlyForATakenRow()
        {
            Program.pickedRows.Clear();
            Program.pickedRows.Add(3);
            Program.pickedRows.Add(7);
            Assert.False(Program.check(3));
            Assert.False(Program.check(7));
            Assert.True(Program.check(4));
        }
    }
}
