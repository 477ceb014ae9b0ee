/*
 * Builds a random 12-row by 7-period grid of teacher labels and prints it. practicle puts the row
 * indices into pickedRows in random order and gives each row a two-period block for one teacher,
 * starting at period 0, 2 or 5. fillTheory then finds those blocks again by looking for two filled
 * cells side by side. For rows whose block starts at period 0, it places that teacher in one more
 * period of the same row and in one period each of two other rows. fillEmpty marks the remaining
 * cells with "_" and print writes the grid, so insert's call order matters because all of them
 * share the static timetable.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace test
{
    class Program
    {
        /// <summary>
        /// Rows are indexed 0–11 and columns are periods 0–6; a null cell means free, which
        /// fillTheory depends on until fillEmpty replaces it.
        /// </summary>
        public static string[,] timetable = new string[12, 7];
        /// <summary>
        /// practicle fills this with each row index once, in random order; check tests new draws
        /// against it.
        /// </summary>
        public static List<int> pickedRows = new List<int>();

        /// <summary>
        /// Returns true only when i is not yet in pickedRows, meaning that row is still unpicked.
        /// </summary>
        public static bool check(int i)
        {
            int taken = 0;
            for (int c = 0; c < pickedRows.Count; c++)
            {
                if (pickedRows[c] == i)
                {
                    taken = 1;
                }
            }
            if (taken == 1)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        public void print()
        {
            for (int i = 0; i < 12; i++)
            {
                for (int j = 0; j < 7; j++)
                {
                    Console.Write(timetable[i, j] + " ");
                }

                Console.WriteLine();
            }
        }
        public void fillTheory()
        {
            Random random = new Random();
            int ownRow = 0;
            int start = 0;
            string teacher = "";
            for (int i = 0; i < 12; i++)
            {
                List<int> freePeriods = new List<int>() { 0, 1, 2, 3, 4, 5, 6 };
                List<int> freeRows = new List<int>() { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11 };
                // j stops at 5 so that j+1 stays inside the 7 columns; the first pair of filled
                // neighbours is taken as the practical block.
                for (int j = 0; j < 6; j++)
                {
                    if (timetable[i, j] != null && timetable[i, j + 1] != null)
                    {
                        ownRow = i;
                        start = j;
                        teacher = timetable[i, j];
                        break;

                    }
                }
                // Only rows whose block sits in periods 0–1 get extra slots; removing 0, 1 and 2
                // leaves {3,4,5,6}, so no extra slot touches or adjoins the block.
                if (start == 0)
                {
                    freePeriods.Remove(start);
                    freePeriods.Remove(start + 1);
                    freePeriods.Remove(start + 2);
                // Redraws until it hits an empty cell in the teacher's own row; for example,
                // drawing 4 leaves {3,5,6} for the next step.
                pickOwnPeriod:
                    int ownPeriod = freePeriods[random.Next(0, freePeriods.Count)];
                    if (timetable[ownRow, ownPeriod] != null)
                    {
                        goto pickOwnPeriod;
                    }
                    timetable[ownRow, ownPeriod] = teacher;
                    freePeriods.Remove(ownPeriod);

                // Two different periods from those left; if either chosen row is busy there,
                // control jumps back here and both periods are drawn again.
                pickPeriods:
                    int period = freePeriods[random.Next(0, freePeriods.Count)];
                    int period2 = freePeriods[random.Next(0, freePeriods.Count)];
                    if (period == period2)
                    {
                        goto pickPeriods;
                    }
                    // ownRow is removed so the two extra slots always land in other rows.
                    freeRows.Remove(ownRow);
                pickRows:
                    int row = freeRows[random.Next(0, freeRows.Count)];
                    int row2 = freeRows[random.Next(0, freeRows.Count)];
                    if (row == row2)
                    {
                        goto pickRows;
                    }
                    if (timetable[row, period] != null || timetable[row2, period2] != null)
                    {
                        goto pickPeriods;
                    }
                    else
                    {
                        timetable[row, period] = teacher;
                        timetable[row2, period2] = teacher;
                    }

                }

            }

        }
        public void fillEmpty()
        {
            for (int i = 0; i < 12; i++)
            {
                for (int j = 0; j < 7; j++)
                {
                    if (timetable[i, j] == null)
                    {
                        timetable[i, j] = "_";
                    }
                }
            }
        }
        /// <summary>
        /// fillTheory finds blocks by looking for non-null pairs, so practicle must run first;
        /// fillEmpty must run after, because "_" would make every cell look taken.
        /// </summary>
        public void insert(string[] teachers)
        {
            practicle();
            fillTheory();
            fillEmpty();
            print();
        }
        public void practicle()
        {
            Random random = new Random();
            List<int> starts = new List<int> { 0, 2, 5 };
            int j = 0;
            int count0 = 0;
            int count2 = 0;
            int count5 = 0;
            int i;
            string[] teacher = new string[] { "t1", "t2", "t3", "t4", "t5", "t6", "t7", "t8", "t9", "t10", "t11", "t12"};
            // j counts the teachers placed; the for loop below places all 12 in one pass, so this
            // loop body runs once.
            while (j < 12)
            {
                bool found = true;
                // Each pass adds at most one new row, and the loop ends once pickedRows holds all
                // 12 indices.
                while (found)
                {
                    int rn = 0;
                    while (true)
                    {
                        rn = random.Next(12);
                        if (!pickedRows.Any())
                        {
                            pickedRows.Add(rn);
                            break;
                        }
                        if (!check(rn))
                        {
                            continue;
                        }
                        if (check(rn))
                        {
                            pickedRows.Add(rn);
                        }
                        if (pickedRows.Count > 11)
                        {
                            found = false;
                            break;
                        }
                        break;
                    }
                }

                for (i = 0; i <= pickedRows.Count - 1; i += 1)
                {
                    int row = pickedRows[i];
                    // The start is drawn from the starts still allowed, and each is removed after
                    // its fourth use, so across 12 rows each of 0, 2 and 5 is used exactly four
                    // times.
                    int start = starts[random.Next(0, starts.Count)];

                    if (start == 0)
                    {
                        count0 += 1;
                        if (count0 == 4)
                        {
                            starts.Remove(0);
                        }
                    }
                    if (start == 2)
                    {
                        count2 += 1;
                        if (count2 == 4)
                        {
                            starts.Remove(2);
                        }

                    }
                    if (start == 5)
                    {
                        count5 += 1;
                        if (count5 == 4)
                        {
                            starts.Remove(5);
                        }
                    }
                    // The row at position i gets teacher t(i+1) in both start and start+1; for
                    // example, start 5 fills periods 5 and 6.
                    timetable[row, start] = teacher[j];
                    timetable[row, start + 1] = teacher[j];
                    j += 1;
                }
            }
        }

        /// <summary>
        /// Builds the grid once through insert and then waits for a key before exiting.
        /// </summary>
        static void Main(string[] args)
        {
            string[] teachers = new string[] { "t1", "t2", "t3", "t4", "t5" };
            Program p = new Program();
            p.insert(teachers);

            Console.ReadKey();
        }
    }
}
