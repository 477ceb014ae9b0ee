using System;
using System.Collections.Generic;
using System.Linq;

namespace test
{
    class Program
    {
        public static string[,] timetable = new string[12, 7];
        public static List<int> pickedRows = new List<int>();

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
            int kk = 0;
            int b = 0;
            string a = "";
            for (int i = 0; i < 12; i++)
            {
                List<int> strokeAbleIndex = new List<int>() { 0, 1, 2, 3, 4, 5, 6 };
                List<int> stringAbleIndex = new List<int>() { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11 };
                for (int j = 0; j < 6; j++)
                {
                    if (timetable[i, j] != null && timetable[i, j + 1] != null)
                    {
                        kk = i;
                        b = j;
                        a = timetable[i, j];
                        break;

                    }
                }
                if (b == 0)
                {
                    strokeAbleIndex.Remove(b);
                    strokeAbleIndex.Remove(b + 1);
                    strokeAbleIndex.Remove(b + 2);
                togaha3:
                    int newStroke = strokeAbleIndex[random.Next(0, strokeAbleIndex.Count)];
                    if (timetable[kk, newStroke] != null)
                    {
                        goto togaha3;
                    }
                    timetable[kk, newStroke] = a;
                    strokeAbleIndex.Remove(newStroke);

                togaha:
                    int ranome = strokeAbleIndex[random.Next(0, strokeAbleIndex.Count)];
                    int ranome2 = strokeAbleIndex[random.Next(0, strokeAbleIndex.Count)];
                    if (ranome == ranome2)
                    {
                        goto togaha;
                    }
                    stringAbleIndex.Remove(kk);
                togaha2:
                    int shomal = stringAbleIndex[random.Next(0, stringAbleIndex.Count)];
                    int shomal2 = stringAbleIndex[random.Next(0, stringAbleIndex.Count)];
                    if (shomal == shomal2)
                    {
                        goto togaha2;
                    }
                    if (timetable[shomal, ranome] != null || timetable[shomal2, ranome2] != null)
                    {
                        goto togaha;
                    }
                    else
                    {
                        timetable[shomal, ranome] = a;
                        timetable[shomal2, ranome2] = a;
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
        public void insert(string[] teachers)
        {
            practicle();
            fillTheory();
            fillEmpty();
            print();
        }
        public void practicle()
        {
            Random rndom = new Random();
            List<int> all = new List<int> { 0, 2, 5 };
            int j = 0;
            int trueNum = 0;
            int trueNum2 = 0;
            int trueNum3 = 0;
            int i;
            string[] teacher = new string[] { "t1", "t2", "t3", "t4", "t5", "t6", "t7", "t8", "t9", "t10", "t11", "t12"};
            while (j < 12)
            {
                bool found = true;
                while (found)
                {
                    int rn = 0;
                    while (true)
                    {
                        rn = rndom.Next(12);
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
                    int d = pickedRows[i];
                    int teach = rndom.Next(0, all.Count);
                    int item = all[teach];

                    if (item == 0)
                    {
                        trueNum += 1;
                        if (trueNum == 4)
                        {
                            all.Remove(0);
                        }
                    }
                    if (item == 2)
                    {
                        trueNum2 += 1;
                        if (trueNum2 == 4)
                        {
                            all.Remove(2);
                        }

                    }
                    if (item == 5)
                    {
                        trueNum3 += 1;
                        if (trueNum3 == 4)
                        {
                            all.Remove(5);
                        }
                    }
                    timetable[d, item] = teacher[j];
                    timetable[d, item + 1] = teacher[j];
                    j += 1;
                }
            }
        }

        static void Main(string[] args)
        {
            string[] studentName = new string[] { "t1", "t2", "t3", "t4", "t5" };
            Program p = new Program();
            p.insert(studentName);

            Console.ReadKey();
        }
    }
}
