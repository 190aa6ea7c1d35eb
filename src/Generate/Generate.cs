/*
 * Builds a grid of weighted cells named by column letter and row number. It then gets a route from
 * a-1 to the bottom-right cell, either from a random walk or from a settings file, and tunes the
 * weights until the cheapest path found by the distance pass equals that route. The methods share
 * state only through static Describe.Describe fields such as Graph, Current_Way, New_Way,
 * Second_way and SecondWayVertex. GenerateGraph must run before anything reads cell names.
 * ValWayCheck fills the totals that ReadWayCheck, FindVertex and GenerateSecondWay read,
 * FindVertex supplies the candidates GenerateSecondWay draws from, and CorrectGraphVal reads both
 * routes.
 */
using System;
using System.Linq;
using PABCSystem;
using Describe;


namespace Generate
{
    using PABCSystem = global::PABCSystem.PABCSystem;
    using PABCSystemImpl = global::PABCSystem_implementation______.PABCSystem_implementation______;

    /// <summary>
    /// Holds no instance state: every method is static and reads or writes the shared grid and
    /// route arrays in Describe.Describe.
    /// </summary>
    public class Generate
    {
        /// <summary>
        /// Has an empty body, so calling it changes nothing.
        /// </summary>
        public static void Placeholder()
        {
        }

        /// <summary>
        /// Allocates Graph as GraphHeight rows of GraphWidth fresh cells, names each cell, and
        /// gives every cell except a-1 a random weight with totals set to the 10000 "not reached"
        /// mark.
        /// </summary>
        public static void GenerateGraph()
        {
            int i, j;

            // Array.Resize keeps any rows already present, but every cell is overwritten with a
            // new ClassVertex below, so no earlier weight or total survives this method.
            Array.Resize(ref Describe.Describe.Graph, Describe.Describe.GraphHeight);
            for (i = 0; i <= Describe.Describe.GraphHeight - 1; i++)
                Array.Resize(ref Describe.Describe.Graph[i], Describe.Describe.GraphWidth);
            for (i = 0; i <= Describe.Describe.GraphHeight - 1; i++)
                for (j = 0; j <= Describe.Describe.GraphWidth - 1; j++)
                {
                    Describe.Describe.Graph[i][j] = new Describe.ClassVertex();
                    // Row index i and column index j become a name such as "b-3" for i = 2, j = 1.
                    // Everything else in this file reads the column from character 0 and the row
                    // from the single character at index 2, so the names are parsed as intended
                    // only while row numbers stay at one digit.
                    Describe.Describe.Graph[i][j]._Name = PABCSystem.Chr(j + 97) + "-" + (i + 1);
                    // The start cell gets weight 0 and total 0, so it is the source that the
                    // distance pass in ValWayCheck grows outward from.
                    if ((i == 0) & (j == 0))
                    {
                        Describe.Describe.Graph[i][j]._Val = 0;
                        Describe.Describe.Graph[i][j]._MinWayVal = 0;
                        Describe.Describe.Graph[i][j]._PrevVal = 0;
                        Describe.Describe.Graph[i][j]._NewMinWayVal = 0;

                    }
                    else
                    {
                        // 10000 is the same "not yet reached" total that ValWayCheck starts from.
                        // Any real path sum below it replaces it.
                        Describe.Describe.Graph[i][j]._MinWayVal = 10000;
                        // PABCSystem.Random(1, 40) returns a whole number from 1 to 40 inclusive,
                        // so every other cell starts with a positive weight.
                        Describe.Describe.Graph[i][j]._Val = PABCSystem.Random(1, 40);
                        Describe.Describe.Graph[i][j]._PrevVal = 0;
                        Describe.Describe.Graph[i][j]._NewMinWayVal = 10000;
                    }
                }
        }

        /// <summary>
        /// Builds Current_Way as a random walk from a-1 to the bottom-right cell. It draws each
        /// step from PossibleAction and retries whole walks until one has at least one up or left
        /// step, no straight run longer than GraphWidth / 2 + 1 cells, and still starts at a-1.
        /// </summary>
        public static void GenerateRightWay()
        {
            bool ExitPath;
            int i, j, k;
            int runLength, maxRun;
            string action = "";
            int value;

            // Each pass of the outer loop is one complete attempt. ExitPath is set only by the
            // acceptance check at the end.
            ExitPath = false;
            while (!ExitPath)
            {
                j = 0;
                i = 0;

                // The route shrinks to one slot, so every attempt starts from scratch instead of
                // extending the previous walk.
                Array.Resize(ref Describe.Describe.Current_Way, 1);
                for (k = 0; k <= Describe.Describe.Current_Way.Length - 1; k++)
                    if (Describe.Describe.Current_Way[k] == null || Describe.Describe.Current_Way[k] == "")
                        Describe.Describe.Current_Way[k] = "";

                Describe.Describe.Current_Way[0] = "a-1";
                // GoLeft and GoUp are reset per attempt and only incremented here. They count the
                // left and up steps of the walk that is finally accepted.
                Describe.Describe.GoLeft = 0;
                Describe.Describe.GoUp = 0;
                // The walk ends when the last cell equals the bottom-right name. For example,
                // GraphWidth 6 and GraphHeight 5 give Chr(102) + "-5", that is "f-5".
                while (!(Describe.Describe.Current_Way[Describe.Describe.Current_Way.Length - 1] == (PABCSystem.Chr(97 + Describe.Describe.GraphWidth - 1) + "-" + Describe.Describe.GraphHeight)))
                {
                    // PABCSystem.Random(n) returns an index from 0 to n - 1. PossibleAction has no
                    // randomness, so the second call below rebuilds the same list for the same
                    // path.
                    value = PABCSystem.Random(PABCSystem.Length(PossibleAction(Describe.Describe.GraphWidth, Describe.Describe.GraphHeight, Describe.Describe.Current_Way)));
                    try
                    {
                        // Indexing the move list is guarded, so a step that cannot be taken from
                        // the current path lands in the catch instead of ending the method.
                        action = (PossibleAction(Describe.Describe.GraphWidth, Describe.Describe.GraphHeight, Describe.Describe.Current_Way))[value];
                    }
                    catch (Exception)
                    {
                        // On a dead end the first and the last cell are dropped and the last move
                        // is made again below, so the walk no longer starts at a-1; the check at
                        // the end turns it down and a new walk begins.
                        Describe.Describe.Current_Way = PABCSystemImpl.SystemSlice(Describe.Describe.Current_Way, 0, 1, Describe.Describe.Current_Way.Length - 1, 1);
                    }
                    if (action == "down")
                    {
                        Array.Resize(ref Describe.Describe.Current_Way, Describe.Describe.Current_Way.Length + 1);
                        // Array.Resize leaves the new slot null. This loop turns it into an empty
                        // string just before the real cell name is written into it.
                        for (k = 0; k <= Describe.Describe.Current_Way.Length - 1; k++)
                            if (Describe.Describe.Current_Way[k] == null || Describe.Describe.Current_Way[k] == "")
                                Describe.Describe.Current_Way[k] = "";
                        // "down" keeps the column letter and adds one to the row digit, so "c-3"
                        // becomes "c-4". Row numbers grow downward from row 1 at the top.
                        Describe.Describe.Current_Way[Describe.Describe.Current_Way.Length - 1] = PABCSystem.Chr(PABCSystem.Ord(Describe.Describe.Current_Way[Describe.Describe.Current_Way.Length - 2][0])) + "-" + PABCSystem.IntToStr(PABCSystem.StrToInt(Describe.Describe.Current_Way[Describe.Describe.Current_Way.Length - 2][2].ToString()) + 1);
                    }
                    else if (action == "up")
                    {
                        // An up step lowers the row number. GoUp counts these steps for the
                        // current attempt.
                        Describe.Describe.GoUp = Describe.Describe.GoUp + 1;
                        Array.Resize(ref Describe.Describe.Current_Way, Describe.Describe.Current_Way.Length + 1);
                        for (k = 0; k <= Describe.Describe.Current_Way.Length - 1; k++)
                            if (Describe.Describe.Current_Way[k] == null || Describe.Describe.Current_Way[k] == "")
                                Describe.Describe.Current_Way[k] = "";
                        // "up" keeps the column letter and subtracts one from the row digit, so
                        // "c-3" becomes "c-2".
                        Describe.Describe.Current_Way[Describe.Describe.Current_Way.Length - 1] = PABCSystem.Chr(PABCSystem.Ord(Describe.Describe.Current_Way[Describe.Describe.Current_Way.Length - 2][0])) + "-" + PABCSystem.IntToStr(PABCSystem.StrToInt(Describe.Describe.Current_Way[Describe.Describe.Current_Way.Length - 2][2].ToString()) - 1);
                    }
                    else if (action == "left")
                    {
                        // A left step moves one column letter back. GoLeft counts these steps for
                        // the current attempt.
                        Describe.Describe.GoLeft = Describe.Describe.GoLeft + 1;
                        Array.Resize(ref Describe.Describe.Current_Way, Describe.Describe.Current_Way.Length + 1);
                        for (k = 0; k <= Describe.Describe.Current_Way.Length - 1; k++)
                            if (Describe.Describe.Current_Way[k] == null || Describe.Describe.Current_Way[k] == "")
                                Describe.Describe.Current_Way[k] = "";
                        // "left" lowers the column character by one and keeps the row, so "c-3"
                        // becomes "b-3".
                        Describe.Describe.Current_Way[Describe.Describe.Current_Way.Length - 1] = PABCSystem.Chr(PABCSystem.Ord(Describe.Describe.Current_Way[Describe.Describe.Current_Way.Length - 2][0]) - 1) + "-" + PABCSystem.IntToStr(PABCSystem.StrToInt(Describe.Describe.Current_Way[Describe.Describe.Current_Way.Length - 2][2].ToString()));
                    }
                    else if (action == "right")
                    {
                        Array.Resize(ref Describe.Describe.Current_Way, Describe.Describe.Current_Way.Length + 1);
                        for (k = 0; k <= Describe.Describe.Current_Way.Length - 1; k++)
                            if (Describe.Describe.Current_Way[k] == null || Describe.Describe.Current_Way[k] == "")
                                Describe.Describe.Current_Way[k] = "";
                        // "right" raises the column character by one and keeps the row, so "c-3"
                        // becomes "d-3".
                        Describe.Describe.Current_Way[Describe.Describe.Current_Way.Length - 1] = PABCSystem.Chr(PABCSystem.Ord(Describe.Describe.Current_Way[Describe.Describe.Current_Way.Length - 2][0]) + 1) + "-" + PABCSystem.IntToStr(PABCSystem.StrToInt(Describe.Describe.Current_Way[Describe.Describe.Current_Way.Length - 2][2].ToString()));
                    }
                    else { }
                }

                // Finds maxRun, the longest stretch of consecutive cells that share a column
                // letter or a row digit. The acceptance check uses it to turn down walks with long
                // straight segments.
                runLength = 1;
                maxRun = 0;
                i = 0;
                while (i < Describe.Describe.Current_Way.Length - 1)
                {
                    j = i;
                    runLength = 1;
                    // Counts how many cells starting at i share the column letter of cell i, that
                    // is, a vertical run.
                    while ((j < Describe.Describe.Current_Way.Length - 1) && (Describe.Describe.Current_Way[j][0] == Describe.Describe.Current_Way[j + 1][0]))
                    {
                        runLength++;
                        j++;
                    }
                    // maxRun is never reset inside the scan, so it keeps the largest run seen so
                    // far over both directions.
                    if (maxRun < runLength) maxRun = runLength;
                    j = i;
                    runLength = 1;
                    // Counts how many cells starting at i share the row digit of cell i, that is,
                    // a horizontal run.
                    while ((j < Describe.Describe.Current_Way.Length - 1) && (Describe.Describe.Current_Way[j][2] == Describe.Describe.Current_Way[j + 1][2]))
                    {
                        runLength++;
                        j++;
                    }
                    if (maxRun < runLength) maxRun = runLength;
                    // Every step changes exactly one coordinate, so consecutive cells always share
                    // a column or a row and maxRun is at least 2 here. The scan therefore advances
                    // by at least one cell on each pass and ends.
                    i += maxRun - 1;
                }

                // Accepts the walk if any step goes up or left and the run limit holds. For
                // GraphWidth 7 the limit is 7 / 2 + 1 = 4 cells, so a walk with a five-cell
                // straight stretch is rebuilt.
                for (i = 1; i <= Describe.Describe.Current_Way.Length - 1; i++)
                {
                    if (((PABCSystem.StrToInt(Describe.Describe.Current_Way[i][2].ToString()) - PABCSystem.StrToInt(Describe.Describe.Current_Way[i - 1][2].ToString()) == -1) ||
                         (PABCSystem.Ord(Describe.Describe.Current_Way[i][0]) - PABCSystem.Ord(Describe.Describe.Current_Way[i - 1][0]) == -1)) &&
                        (maxRun <= Describe.Describe.GraphWidth / 2 + 1) && (Describe.Describe.Current_Way[0] == "a-1"))
                    {
                        ExitPath = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the moves allowed from the last cell of Path, as a list of "up", "down", "left"
        /// and "right". The list may be empty, and it may hold a single forced move. Coordinates
        /// here are 1-based: column a is 1 and row 1 is the top.
        /// </summary>
        public static string[] PossibleAction(int GWidth, int GHeight, string[] Path)
        {
            string Current;
            int currentX, currentY;

            string[] Result = { };
            Current = Path[Path.Length - 1];
            // Subtracting 96 maps 'a' (97) to 1, so "c-4" gives currentX = 3 and currentY = 4.
            currentX = PABCSystem.Ord(Current[0]) - 96;
            currentY = PABCSystem.StrToInt(Current[2].ToString());
            int i;
            bool WentRight;
            bool WentUp;
            // Result starts empty, and each allowed move below grows it by one slot.
            Array.Resize(ref Result, 0);
            for (i = 0; i <= Result.Length - 1; i++)
                if (Result[i] == null || Result[i] == "")
                    Result[i] = "";


            WentUp = false;
            WentRight = false;
            // WentUp is set if the path has ever stepped to a smaller row number. WentRight is
            // set if it has ever stepped to the next column letter.
            if (Path.Length > 1)
                for (i = 1; i <= Path.Length - 1; i++)
                {
                    // Only the row-to-row difference between neighbouring path cells is tested: -1
                    // marks a step to a smaller row number.
                    if (PABCSystem.StrToInt(Path[i][2].ToString()) - PABCSystem.StrToInt(Path[i - 1][2].ToString()) == -1)
                        WentUp = true;
                    if (PABCSystem.Ord(Path[i][0]) - PABCSystem.Ord(Path[i - 1][0]) == 1)
                        WentRight = true;
                }


            // From a-1 alone only down and right stay inside the grid, so they are offered without
            // any further checks.
            if (Path.Length == 1)
            {
                Array.Resize(ref Result, 2);
                for (i = 0; i <= PABCSystem.Length(Result) - 1; i++)
                    if (Result[i] == null || Result[i] == "")
                        Result[i] = "";
                Result[0] = "down";
                Result[1] = "right";
            }
            else
            {
                // An up step exists only below row 1. The target cell is (currentX, currentY - 1).
                if (currentY > 1)
                {
                    bool TouchesPath;
                    TouchesPath = false;

                    // TouchesPath is set when any earlier path cell (all but the current one) lies
                    // at Manhattan distance 0 or 1 from the target cell. This keeps the route from
                    // touching or crossing itself.
                    if (Path.Length > 1)
                        for (i = 0; i <= Path.Length - 2; i++)
                        {
                            // Ord(Path[i][0]) - currentX - 96 is the column gap between path cell
                            // i and the target. The loop stops at Path.Length - 2 because the
                            // current cell is always at distance 1 from every target and would
                            // block every move.
                            if (Math.Abs(PABCSystem.Ord(Path[i][0]) - currentX - 96) +
                                Math.Abs(PABCSystem.StrToInt(Path[i][2].ToString()) - (currentY - 1)) <= 1)
                                TouchesPath = true;
                        }

                    // Up is offered only away from the edge columns. With GWidth 8 that means
                    // columns 3 to 6, so a route never turns upward in the first two or last two
                    // columns.
                    if (!TouchesPath && (currentX > 2) && (currentX < GWidth - 1))
                    {
                        // If the walk has not yet gone up and has reached the right half, "up" is
                        // returned alone. With GWidth 8, columns 4 to 6 force it.
                        if (!WentUp && (currentX >= GWidth / 2))
                        {
                            // Result is still empty at this point, so resizing to 1 and writing
                            // "up" returns exactly one move.
                            Array.Resize(ref Result, 1);
                            for (i = 0; i <= Result.Length - 1; i++)
                                if (Result[i] == null || Result[i] == "")
                                    Result[i] = "";
                            Result[Result.Length - 1] = "up";
                            return Result;
                        }
                        else
                        {
                            // When nothing forces the move, "up" is just one more option next to
                            // the others added below.
                            Array.Resize(ref Result, Result.Length + 1);
                            for (i = 0; i <= Result.Length - 1; i++)
                                if (Result[i] == null || Result[i] == "")
                                    Result[i] = "";
                            Result[Result.Length - 1] = "up";
                        }
                    }
                }

                // Down is checked against the same touch rule but has no column limits. The target
                // is (currentX, currentY + 1).
                if (currentY < GHeight)
                {
                    bool TouchesPath;
                    TouchesPath = false;

                    if (Path.Length > 1)
                        for (i = 0; i <= Path.Length - 2; i++)
                        {
                            if (Math.Abs(PABCSystem.Ord(Path[i][0]) - currentX - 96) +
                                Math.Abs(PABCSystem.StrToInt(Path[i][2].ToString()) - (currentY + 1)) <= 1)
                                TouchesPath = true;
                        }
                    if (!TouchesPath)
                    {
                        Array.Resize(ref Result, Result.Length + 1);
                        for (i = 0; i <= Result.Length - 1; i++)
                            if (Result[i] == null || Result[i] == "")
                                Result[i] = "";
                        Result[Result.Length - 1] = "down";
                    }
                }

                // A left step exists only right of column a. The target is (currentX - 1,
                // currentY).
                if (currentX > 1)
                {
                    bool TouchesPath;
                    TouchesPath = false;

                    if (Path.Length > 1)
                        for (i = 0; i <= Path.Length - 2; i++)
                        {
                            // Ord(Path[i][0]) - 96 gives the 1-based column of path cell i, which
                            // is compared with the target column currentX - 1.
                            if (Math.Abs(PABCSystem.Ord(Path[i][0]) - 96 - (currentX - 1)) +
                                Math.Abs(PABCSystem.StrToInt(Path[i][2].ToString()) - (currentY)) <= 1)
                                TouchesPath = true;
                        }

                    // Left is offered only away from the first two and last two rows. With GHeight
                    // 8 that means rows 3 to 6.
                    if (!TouchesPath && (currentY > 2) && (currentY < GHeight - 1))
                    {
                        // If WentRight is false and the route is in the lower half, "left" is
                        // returned alone. The early return skips the "right" check.
                        if (!WentRight && (currentY >= GHeight / 2))
                        {
                            // Resizing to 1 keeps whatever move was first in Result, but that slot
                            // is overwritten with "left", so the result holds only "left".
                            Array.Resize(ref Result, 1);
                            for (i = 0; i <= Result.Length - 1; i++)
                                if (Result[i] == null || Result[i] == "")
                                    Result[i] = "";
                            Result[Result.Length - 1] = "left";
                            return Result;
                        }
                        else
                        {
                            Array.Resize(ref Result, Result.Length + 1);
                            for (i = 0; i <= Result.Length - 1; i++)
                                if (Result[i] == null || Result[i] == "")
                                    Result[i] = "";
                            Result[Result.Length - 1] = "left";
                        }
                    }
                }

                // Right exists up to the last column and, like down, has only the touch rule.
                if (currentX < GWidth)
                {
                    bool TouchesPath;
                    TouchesPath = false;

                    if (Path.Length > 1)
                        for (i = 0; i <= Path.Length - 2; i++)
                        {
                            if (Math.Abs(PABCSystem.Ord(Path[i][0]) - 96 - (currentX + 1)) +
                                Math.Abs(PABCSystem.StrToInt(Path[i][2].ToString()) - (currentY)) <= 1)
                                TouchesPath = true;
                        }
                    if (!TouchesPath)
                    {
                        Array.Resize(ref Result, Result.Length + 1);
                        for (i = 0; i <= Result.Length - 1; i++)
                            if (Result[i] == null || Result[i] == "")
                                Result[i] = "";
                        Result[Result.Length - 1] = "right";
                    }
                }
            }
            // An empty Result means every move would touch the path. GenerateRightWay's catch
            // block handles that case.
            return Result;
        }

        /// <summary>
        /// Loads Current_Way from one line of Setting\Way.txt. The line index equals
        /// Describe.Describe.dif, and the route is picked at random from that line's ';'-separated
        /// list. WayError is set when the route does not run from a-1 to the bottom-right cell.
        /// </summary>
        public static void WayFromFile()
        {
            global::PABCSystem.Text infile = default(global::PABCSystem.Text);
            // The PABCSystem text file helpers are used in order: TextFileInit, Assign to a path
            // relative to the working directory, then Reset to open it for reading.
            PABCSystem.TextFileInit(ref infile);
            int i;
            string str = "";
            // WayError is cleared first, so it only reflects this call.
            Describe.Describe.WayError = false;

            PABCSystem.Assign(infile, "Setting\\Way.txt");
            PABCSystem.Reset(infile);

            string[] Waystr = { };
            // Blanks and then drops the old route. If the file ends before line dif, Current_Way
            // stays empty and WayError stays false.
            for (i = 0; i <= PABCSystem.Length(Describe.Describe.Current_Way) - 1; i++)
                Describe.Describe.Current_Way[i] = "";
            Array.Resize(ref Describe.Describe.Current_Way, 0);
            for (i = 0; i <= Describe.Describe.Current_Way.Length - 1; i++)
                if (Describe.Describe.Current_Way[i] == null || Describe.Describe.Current_Way[i] == "")
                    Describe.Describe.Current_Way[i] = "";
            for (i = 0; i <= PABCSystem.Length(Waystr) - 1; i++)
                if (Waystr[i] == null || Waystr[i] == "")
                    Waystr[i] = "";

            i = 0;

            // i counts the lines read so far, starting at 0. Every line before line dif is read
            // and thrown away.
            while (!(PABCSystem.Eof(infile)))
            {
                if (i == Describe.Describe.dif)
                {
                    PABCSystem.Readln(infile, ref str);
                    // Keeps the tail of the line from position 5 on, as SystemSlice counts it,
                    // dropping a fixed prefix before the route list.
                    str = PABCSystemImpl.SystemSlice(str, 2, 5, System.Int32.MaxValue, 1);
                    // Each ';'-separated part is one full route written as space-separated cell
                    // names.
                    Waystr = str.Split(';');
                    // A trailing ';' leaves an empty last part. It is removed so the random pick
                    // never lands on an empty route.
                    if (Waystr[Waystr.Length - 1] == "")
                    {
                        // This reuses i as the loop index. That is harmless because the outer loop
                        // breaks right after this line is handled.
                        for (i = 0; i <= Waystr.Length - 1; i++)
                            if (Waystr[i] == null || Waystr[i] == "")
                                Waystr[i] = "";
                        Array.Resize(ref Waystr, Waystr.Length - 1);
                    }
                    // PABCSystem.Random(0, Length - 1) picks an index from 0 to Length - 1
                    // inclusive, so each listed route is equally likely.
                    str = Waystr[PABCSystem.Random(0, PABCSystem.Length(Waystr) - 1)];
                    Describe.Describe.Current_Way = str.Split(' ');
                    // The route's last name is compared with Graph's bottom-right cell, so Graph
                    // must already be built. Any check failure sets WayError, and the loop stops
                    // either way after the chosen line.
                    if (Describe.Describe.Current_Way[0] != "a-1" || Describe.Describe.Current_Way[(Describe.Describe.Current_Way.Length - 1)] != Describe.Describe.Graph[(Describe.Describe.GraphHeight - 1)][(Describe.Describe.GraphWidth - 1)]._Name)
                    {
                        Describe.Describe.WayError = true;
                        break;
                    }
                    else break;
                }
                else PABCSystem.Readln(infile, ref str);
                i = i + 1;
            }
            PABCSystem.Close(infile);
        }

        /// <summary>
        /// Sets the weights so that the cheapest path matches Current_Way. Route cells start cheap
        /// and other cells expensive; random weight changes are then kept only while the traced
        /// shortest path still equals the route, then off-route cells are lowered one by one, and
        /// the end cell gets a random weight.
        /// </summary>
        public static void GenerateGraphVal()
        {
            string str = "", q = "";
            bool w;
            int v1, v2, v3, reg;
            int i, j, k;

            // Resizing to the same size keeps the existing cells and their names. The name lookups
            // below need GenerateGraph to have run first.
            Array.Resize(ref Describe.Describe.Graph, Describe.Describe.GraphHeight);
            for (i = 0; i <= Describe.Describe.GraphHeight - 1; i++)
                Array.Resize(ref Describe.Describe.Graph[i], Describe.Describe.GraphWidth);
            for (i = 0; i <= Describe.Describe.GraphHeight - 1; i++)
            {
                for (j = 0; j <= Describe.Describe.GraphWidth - 1; j++)
                {
                    w = false;
                    for (k = 0; k <= Describe.Describe.Current_Way.Length - 1; k++)
                    {
                        if (Describe.Describe.Graph[i][j]._Name == Describe.Describe.Current_Way[k])
                        {
                            w = true;
                            break;
                        }

                    }
                    // A route cell gets weight 1 and any other cell 41, so the route starts far
                    // cheaper per cell than any detour.
                    if (w) Describe.Describe.Graph[i][j]._Val = 1;
                    else Describe.Describe.Graph[i][j]._Val = 41;
                }
            }
            // reg counts rejected changes in a row and is reset by every accepted one. The loop
            // stops after GraphWidth * GraphHeight * 4 rejections in a row, for example 100 on a 5
            // by 5 grid.
            reg = 0;
            str = "";
            while (reg < Describe.Describe.GraphWidth * Describe.Describe.GraphHeight * 4)
            {
                w = false;
                // Random(n) yields 0 to n - 1, so v1 is a column index and v2 a row index. Graph
                // is indexed as [v2][v1].
                v1 = PABCSystem.Random(Describe.Describe.GraphWidth);
                v2 = PABCSystem.Random(Describe.Describe.GraphHeight);
                // v3 is the size of the change, from 1 to 3 inclusive.
                v3 = PABCSystem.Random(1, 3);
                for (var q1 = 0; q1 <= Describe.Describe.Current_Way.Length - 1; q1++)
                {
                    if (Describe.Describe.Graph[v2][v1]._Name == Describe.Describe.Current_Way[q1])
                    {
                        w = true;
                        break;
                    }

                }

                if (w)
                {
                    // A route cell is made more expensive, which narrows the margin by which the
                    // route beats other paths.
                    Describe.Describe.Graph[v2][v1]._Val = Describe.Describe.Graph[v2][v1]._Val + v3;
                    // The order matters: ValWayCheck recomputes the totals, ReadWayCheck traces
                    // the cheapest path from them into New_Way, and CurrentWayCheck compares that
                    // path with the route.
                    ValWayCheck();
                    ReadWayCheck();
                    if (!CurrentWayCheck(Describe.Describe.New_Way, Describe.Describe.Current_Way))
                    {
                        reg = reg + 1;
                        // The change moved the cheapest path off the route, so it is undone and
                        // counted as a rejection.
                        Describe.Describe.Graph[v2][v1]._Val = Describe.Describe.Graph[v2][v1]._Val - v3;
                    }
                    else reg = 0;
                }
                else if (Describe.Describe.Graph[v2][v1]._Val > 5)
                {
                    // Off-route cells above 5 are made cheaper by v3, so in this loop an off-route
                    // weight never drops below 3. Cells at 5 or less are skipped without touching
                    // reg.
                    Describe.Describe.Graph[v2][v1]._Val = Describe.Describe.Graph[v2][v1]._Val - v3;
                    ValWayCheck();
                    ReadWayCheck();
                    if (!CurrentWayCheck(Describe.Describe.New_Way, Describe.Describe.Current_Way))
                    {
                        reg = reg + 1;
                        Describe.Describe.Graph[v2][v1]._Val = Describe.Describe.Graph[v2][v1]._Val + v3;
                    }
                    else reg = 0;
                }
            }

            // The end cell's weight is set from 8 to 50 inclusive, and the totals are recomputed
            // for the new value.
            Describe.Describe.Graph[Describe.Describe.GraphHeight - 1][Describe.Describe.GraphWidth - 1]._Val = PABCSystem.Random(8, 50);
            ValWayCheck();

            // Each pass tries to lower every off-route cell by 1. flag stays false only after a
            // full pass in which no decrease was kept, which ends the loop.
            bool flag = true;
            str = "";
            while (flag)
            {
                flag = false;
                for (i = 0; i <= Describe.Describe.GraphHeight - 1; i++)
                {
                    for (j = 0; j <= Describe.Describe.GraphWidth - 1; j++)
                    {
                        w = false;
                        // q is the cell's name, built in the same format as GenerateGraph. str
                        // collects the names whose decrease was rejected.
                        q = PABCSystem.Chr(97 + j) + "-" + PABCSystem.IntToStr(i + 1);
                        // Pos returns 0 when q does not occur in str. A name already in str is
                        // skipped, so a rejected cell is never tried again.
                        if (PABCSystem.Pos(q, str, 1) != 0)
                        {

                        }
                        else
                        {
                            v3 = 1;
                            for (var q1 = 0; q1 <= Describe.Describe.Current_Way.Length - 1; q1++)
                            {
                                if (Describe.Describe.Graph[i][j]._Name == Describe.Describe.Current_Way[q1])
                                {
                                    w = true;
                                    break;
                                }
                            }
                            // Route cells keep their weights in this pass.
                            if (w) continue;

                            // Only weights above 2 are lowered, so an off-route weight ends no
                            // lower than 2.
                            if ((!w) && (Describe.Describe.Graph[i][j]._Val > 2))
                            {
                                Describe.Describe.Graph[i][j]._Val = Describe.Describe.Graph[i][j]._Val - v3;

                                ValWayCheck();
                                ReadWayCheck();

                                // If lowering the cell pulls the cheapest path off the route, the
                                // 1 is added back and the name goes into str. Otherwise flag asks
                                // for another pass.
                                if (!CurrentWayCheck(Describe.Describe.New_Way, Describe.Describe.Current_Way))
                                {
                                    Describe.Describe.Graph[i][j]._Val = Describe.Describe.Graph[i][j]._Val + v3;
                                    str += q;

                                }
                                else flag = true;

                            }

                        }
                    }
                }
            }
            // The end cell gets a new random weight, and the final totals are recomputed so that
            // later readers of NewMinWayVal see them.
            Describe.Describe.Graph[Describe.Describe.GraphHeight - 1][Describe.Describe.GraphWidth - 1]._Val = PABCSystem.Random(8, 50);
            ValWayCheck();
        }

        /// <summary>
        /// Computes NewMinWayVal for every cell: the cheapest sum of weights along a path of up,
        /// down, left and right moves from a-1, where each cell's own weight counts and a-1 counts
        /// 0. It repeats full sweeps until a sweep changes nothing.
        /// </summary>
        public static void ValWayCheck()
        {
            bool Flag = true;
            int i, j;

            for (i = 0; i <= Describe.Describe.GraphHeight - 1; i++)
            {
                for (j = 0; j <= Describe.Describe.GraphWidth - 1; j++)
                {
                    // The start is the only cell that begins at 0. All others begin at 10000 until
                    // a neighbour offers a smaller sum. The & evaluates both sides but gives the
                    // same result as &&.
                    if ((i == 0) & (j == 0))
                        Describe.Describe.Graph[i][j]._NewMinWayVal = 0;
                    else Describe.Describe.Graph[i][j]._NewMinWayVal = 10000;
                }
            }
            // Each sweep lowers a cell's total to its weight plus a neighbour's total when that is
            // smaller. For example, b-1 with weight 3 next to a-1 becomes 3, and c-1 with weight 2
            // then becomes 5 unless a cheaper neighbour appears.
            while (Flag)
            {
                Flag = false;
                for (i = 0; i <= Describe.Describe.GraphHeight - 1; i++)
                {
                    for (j = 0; j <= Describe.Describe.GraphWidth - 1; j++)
                    {
                        // All four neighbours are checked, and values written earlier in the same
                        // sweep are used at once. Repeating sweeps until nothing changes lets
                        // paths that bend up or left settle too.
                        if (i > 0)
                            if (Describe.Describe.Graph[i][j]._NewMinWayVal > (Describe.Describe.Graph[i][j]._Val + Describe.Describe.Graph[i - 1][j]._NewMinWayVal))
                            {
                                Describe.Describe.Graph[i][j]._NewMinWayVal = Describe.Describe.Graph[i][j]._Val + Describe.Describe.Graph[i - 1][j]._NewMinWayVal;
                                Flag = true;
                            }
                        if (j > 0)
                            if (Describe.Describe.Graph[i][j]._NewMinWayVal > (Describe.Describe.Graph[i][j]._Val + Describe.Describe.Graph[i][j - 1]._NewMinWayVal))
                            {
                                Describe.Describe.Graph[i][j]._NewMinWayVal = Describe.Describe.Graph[i][j]._Val + Describe.Describe.Graph[i][j - 1]._NewMinWayVal;
                                Flag = true;
                            }
                        if (i < Describe.Describe.GraphHeight - 1)
                            if (Describe.Describe.Graph[i][j]._NewMinWayVal > (Describe.Describe.Graph[i][j]._Val + Describe.Describe.Graph[i + 1][j]._NewMinWayVal))
                            {
                                Describe.Describe.Graph[i][j]._NewMinWayVal = Describe.Describe.Graph[i][j]._Val + Describe.Describe.Graph[i + 1][j]._NewMinWayVal;
                                Flag = true;
                            }
                        if (j < Describe.Describe.GraphWidth - 1)
                            if (Describe.Describe.Graph[i][j]._NewMinWayVal > (Describe.Describe.Graph[i][j]._Val + Describe.Describe.Graph[i][j + 1]._NewMinWayVal))
                            {
                                Describe.Describe.Graph[i][j]._NewMinWayVal = Describe.Describe.Graph[i][j]._Val + Describe.Describe.Graph[i][j + 1]._NewMinWayVal;
                                Flag = true;
                            }
                    }
                }
            }
        }

        /// <summary>
        /// Traces the cheapest path backwards from the bottom-right cell to a-1 using the totals
        /// from ValWayCheck, and stores it in New_Way from end to start. CurrentWayCheck then
        /// reverses it for comparison.
        /// </summary>
        public static void ReadWayCheck()
        {
            int col1, row1, col2, row2;
            int i;
            int MinWayVal;
            string action = "";

            // The old path is blanked and dropped, so New_Way only ever holds the path from this
            // call.
            for (i = 0; i <= PABCSystem.Length(Describe.Describe.New_Way) - 1; i++)
                Describe.Describe.New_Way[i] = "";
            Array.Resize(ref Describe.Describe.New_Way, 0);
            for (i = 0; i <= Describe.Describe.New_Way.Length - 1; i++)
                if (Describe.Describe.New_Way[i] == null || Describe.Describe.New_Way[i] == "")
                    Describe.Describe.New_Way[i] = "";
            // row1 and col1 hold the cell just left, so the trace never steps straight back. They
            // start on the end cell, which is no neighbour of itself, so the first step has no
            // exclusion.
            col1 = Describe.Describe.GraphWidth - 1;
            row1 = Describe.Describe.GraphHeight - 1;
            col2 = Describe.Describe.GraphWidth - 1;
            row2 = Describe.Describe.GraphHeight - 1;
            // 1000000 lies above any total, so the first neighbour checked always becomes the
            // candidate.
            MinWayVal = 1000000;

            Array.Resize(ref Describe.Describe.New_Way, Describe.Describe.New_Way.Length + 1);
            for (i = 0; i <= Describe.Describe.New_Way.Length - 1; i++)
                if (Describe.Describe.New_Way[i] == null || Describe.Describe.New_Way[i] == "")
                    Describe.Describe.New_Way[i] = "";
            Describe.Describe.New_Way[0] = Describe.Describe.Graph[Describe.Describe.GraphHeight - 1][Describe.Describe.GraphWidth - 1]._Name;
            // Each step moves to the neighbour with the smallest total. A cell's total is its
            // weight plus its cheapest neighbour's total, so while weights are positive that
            // neighbour has a smaller total and the trace reaches a-1.
            while ((col2 != 0) || (row2 != 0))
            {
                MinWayVal = 1000000;
                action = "";
                // Neighbours are tried in the order up, left, down, right with a strict <, so on a
                // tie the earlier direction wins. If up and right both total 7, up is taken.
                if (row2 > 0)
                    if ((Describe.Describe.Graph[row2 - 1][col2]._NewMinWayVal < MinWayVal) && ((row2 - 1 != row1) || (col2 != col1)))
                    {
                        MinWayVal = Describe.Describe.Graph[row2 - 1][col2]._NewMinWayVal;
                        action = "up";
                    }
                if (col2 > 0)
                    if ((Describe.Describe.Graph[row2][col2 - 1]._NewMinWayVal < MinWayVal) && ((row2 != row1) || ((col2 - 1) != col1)))
                    {
                        MinWayVal = Describe.Describe.Graph[row2][col2 - 1]._NewMinWayVal;
                        action = "left";
                    }
                if (row2 < Describe.Describe.GraphHeight - 1)
                    if ((Describe.Describe.Graph[row2 + 1][col2]._NewMinWayVal < MinWayVal) && ((row2 + 1 != row1) || (col2 != col1)))
                    {
                        MinWayVal = Describe.Describe.Graph[row2 + 1][col2]._NewMinWayVal;
                        action = "down";
                    }
                if (col2 < Describe.Describe.GraphWidth - 1)
                    if ((Describe.Describe.Graph[row2][col2 + 1]._NewMinWayVal < MinWayVal) && ((row2 != row1) || ((col2 + 1) != col1)))
                    {
                        MinWayVal = Describe.Describe.Graph[row2][col2 + 1]._NewMinWayVal;
                        action = "right";
                    }
                if (action == "up")
                {
                    Array.Resize(ref Describe.Describe.New_Way, Describe.Describe.New_Way.Length + 1);
                    for (i = 0; i <= Describe.Describe.New_Way.Length - 1; i++)
                        if (Describe.Describe.New_Way[i] == null || Describe.Describe.New_Way[i] == "")
                            Describe.Describe.New_Way[i] = "";
                    // The cell entered is appended, so New_Way grows from the end cell toward a-1.
                    Describe.Describe.New_Way[Describe.Describe.New_Way.Length - 1] = Describe.Describe.Graph[row2 - 1][col2]._Name;

                    // The cell being left is remembered as the excluded one before the current
                    // position moves.
                    col1 = col2;
                    row1 = row2;
                    row2 = row2 - 1;
                }
                if (action == "left")
                {
                    Array.Resize(ref Describe.Describe.New_Way, Describe.Describe.New_Way.Length + 1);
                    for (i = 0; i <= Describe.Describe.New_Way.Length - 1; i++)
                        if (Describe.Describe.New_Way[i] == null || Describe.Describe.New_Way[i] == "")
                            Describe.Describe.New_Way[i] = "";
                    Describe.Describe.New_Way[Describe.Describe.New_Way.Length - 1] = Describe.Describe.Graph[row2][col2 - 1]._Name;
                    col1 = col2;
                    row1 = row2;
                    col2 = col2 - 1;
                }
                if (action == "down")
                {
                    Array.Resize(ref Describe.Describe.New_Way, Describe.Describe.New_Way.Length + 1);
                    for (i = 0; i <= Describe.Describe.New_Way.Length - 1; i++)
                        if (Describe.Describe.New_Way[i] == null || Describe.Describe.New_Way[i] == "")
                            Describe.Describe.New_Way[i] = "";
                    Describe.Describe.New_Way[Describe.Describe.New_Way.Length - 1] = Describe.Describe.Graph[row2 + 1][col2]._Name;

                    col1 = col2;
                    row1 = row2;
                    row2 = row2 + 1;
                }
                if (action == "right")
                {
                    Array.Resize(ref Describe.Describe.New_Way, Describe.Describe.New_Way.Length + 1);
                    for (i = 0; i <= Describe.Describe.New_Way.Length - 1; i++)
                        if (Describe.Describe.New_Way[i] == null || Describe.Describe.New_Way[i] == "")
                            Describe.Describe.New_Way[i] = "";
                    Describe.Describe.New_Way[Describe.Describe.New_Way.Length - 1] = Describe.Describe.Graph[row2][col2 + 1]._Name;

                    col1 = col2;
                    row1 = row2;
                    col2 = col2 + 1;
                }
            }
        }

        /// <summary>
        /// Returns true only when NewPath, read in reverse, equals CurrentPath cell by cell. The
        /// reversal is done in place, so the caller's array stays reversed after the call.
        /// </summary>
        public static bool CurrentWayCheck(string[] NewPath, string[] CurrentPath)
        {
            int i;
            bool Same = true;

            // New_Way arrives in end-to-start order from ReadWayCheck. After this line it is in
            // start-to-end order like Current_Way, and a second call without a new trace would
            // flip it back.
            Array.Reverse(NewPath);
            // Paths of different lengths are unequal without any cell checks.
            if (NewPath.Length == CurrentPath.Length)
            {
                for (i = 0; i <= NewPath.Length - 1; i++)
                {
                    if (NewPath[i] != CurrentPath[i])
                        Same = false;
                }
                return Same;
            }
            else return false;
        }

        /// <summary>
        /// Collects into SecondWayVertex the off-route cells where a second route could branch. For
        /// each route cell, a pair of neighbours with equal totals is looked for in which one
        /// neighbour lies on the route before this cell and the other does not. SecondVertex
        /// records whether any such cell was found.
        /// </summary>
        public static void FindVertex()
        {
            bool Is_We_on_CurWay;
            bool _bottomOnCurWay;
            bool _topOnCurWay;
            bool _rightOnCurWay;
            bool _leftOnCurWay;
            int topVal;
            int bottomVal;
            int rightVal;
            int leftVal;
            int i;
            int j;
            int index;
            // The candidate list is emptied first, so it only holds cells from this call.
            Array.Resize(ref Describe.Describe.SecondWayVertex, 0);
            for (i = 0; i <= Describe.Describe.SecondWayVertex.Length - 1; i++)
                if (Describe.Describe.SecondWayVertex[i] == null || Describe.Describe.SecondWayVertex[i] == "")
                    Describe.Describe.SecondWayVertex[i] = "";
            for (i = 0; i <= Describe.Describe.GraphHeight - 1; i++)
                for (j = 0; j <= Describe.Describe.GraphWidth - 1; j++)
                {
                    // Missing neighbours keep four different negative values. Real totals are
                    // never negative and the four differ from each other, so a side outside the
                    // grid never makes an equal pair.
                    bottomVal = -1;
                    leftVal = -2;
                    topVal = -3;
                    rightVal = -4;
                    Is_We_on_CurWay = false;
                    _bottomOnCurWay = false;
                    _topOnCurWay = false;
                    _rightOnCurWay = false;
                    _leftOnCurWay = false;

                    // The route is searched from its end. After the break, index holds this cell's
                    // position, which the order tests below compare against.
                    for (index = Describe.Describe.Current_Way.Length - 1; index >= 0; index--)
                    {
                        if (Describe.Describe.Graph[i][j]._Name == Describe.Describe.Current_Way[index])
                        {
                            Is_We_on_CurWay = true;
                            // Neighbour names are built by shifting the column character or the
                            // row number by one, then looked up in the route. Each flag says
                            // whether that neighbour is a route cell.
                            if (PABCSystemImpl.IndexOf(Describe.Describe.Current_Way, PABCSystem.Chr(PABCSystem.Ord(Describe.Describe.Current_Way[index][0]) - 1) + "-" + Describe.Describe.Current_Way[index][2]) != -1)
                                _leftOnCurWay = true;
                            if (PABCSystemImpl.IndexOf(Describe.Describe.Current_Way, PABCSystem.Chr(PABCSystem.Ord(Describe.Describe.Current_Way[index][0]) + 1) + "-" + Describe.Describe.Current_Way[index][2]) != -1)
                                _rightOnCurWay = true;
                            if (PABCSystemImpl.IndexOf(Describe.Describe.Current_Way, PABCSystem.Chr(PABCSystem.Ord(Describe.Describe.Current_Way[index][0])) + "-" + PABCSystem.IntToStr(PABCSystem.StrToInt(Describe.Describe.Current_Way[index][2].ToString()) - 1)) != -1)
                                _topOnCurWay = true;
                            if (PABCSystemImpl.IndexOf(Describe.Describe.Current_Way, PABCSystem.Chr(PABCSystem.Ord(Describe.Describe.Current_Way[index][0])) + "-" + PABCSystem.IntToStr(PABCSystem.StrToInt(Describe.Describe.Current_Way[index][2].ToString()) + 1)) != -1)
                                _bottomOnCurWay = true;
                            break;
                        }
                    }
                    // Only cells on the route are examined further.
                    if (!Is_We_on_CurWay) continue;

                    if (i > 0)
                        topVal = Describe.Describe.Graph[i - 1][j]._NewMinWayVal;
                    if (i < Describe.Describe.GraphHeight - 1)
                        bottomVal = Describe.Describe.Graph[i + 1][j]._NewMinWayVal;
                    if (j > 0)
                        leftVal = Describe.Describe.Graph[i][j - 1]._NewMinWayVal;
                    if (j < Describe.Describe.GraphWidth - 1)
                        rightVal = Describe.Describe.Graph[i][j + 1]._NewMinWayVal;
                    // Only the first equal pair in the order top-left, top-bottom, top-right,
                    // right-left, right-bottom, left-bottom is handled. For example, if top and
                    // left both total 15, top is on the route before this cell and left is not,
                    // then the left cell is added as a candidate.
                    if (topVal == leftVal)
                    {
                        // IndexOf below index means the on-route neighbour comes earlier on the
                        // route than the current cell. The other neighbour of the pair, the
                        // off-route one, is then added.
                        if ((_topOnCurWay) && (!_leftOnCurWay) && (PABCSystemImpl.IndexOf(Describe.Describe.Current_Way, Describe.Describe.Graph[i - 1][j]._Name) < index))
                        {
                            Array.Resize(ref Describe.Describe.SecondWayVertex, Describe.Describe.SecondWayVertex.Length + 1);
                            for (var h = 0; h <= Describe.Describe.SecondWayVertex.Length - 1; h++)
                                if (Describe.Describe.SecondWayVertex[h] == null || Describe.Describe.SecondWayVertex[h] == "")
                                    Describe.Describe.SecondWayVertex[h] = "";
                            Describe.Describe.SecondWayVertex[Describe.Describe.SecondWayVertex.Length - 1] = Describe.Describe.Graph[i][j - 1]._Name;
                        }
                        else if ((_leftOnCurWay) && (!_topOnCurWay) && (PABCSystemImpl.IndexOf(Describe.Describe.Current_Way, Describe.Describe.Graph[i][j - 1]._Name) < index))
                        {
                            Array.Resize(ref Describe.Describe.SecondWayVertex, Describe.Describe.SecondWayVertex.Length + 1);
                            for (var h = 0; h <= Describe.Describe.SecondWayVertex.Length - 1; h++)
                                if (Describe.Describe.SecondWayVertex[h] == null || Describe.Describe.SecondWayVertex[h] == "")
                                    Describe.Describe.SecondWayVertex[h] = "";
                            Describe.Describe.SecondWayVertex[Describe.Describe.SecondWayVertex.Length - 1] = Describe.Describe.Graph[i - 1][j]._Name;
                        }
                    }
                    else if (topVal == bottomVal)
                    {
                        if ((_topOnCurWay) && (!_bottomOnCurWay) && (PABCSystemImpl.IndexOf(Describe.Describe.Current_Way, Describe.Describe.Graph[i - 1][j]._Name) < index))
                        {
                            Array.Resize(ref Describe.Describe.SecondWayVertex, Describe.Describe.SecondWayVertex.Length + 1);
                            for (var h = 0; h <= Describe.Describe.SecondWayVertex.Length - 1; h++)
                                if (Describe.Describe.SecondWayVertex[h] == null || Describe.Describe.SecondWayVertex[h] == "")
                                    Describe.Describe.SecondWayVertex[h] = "";
                            Describe.Describe.SecondWayVertex[Describe.Describe.SecondWayVertex.Length - 1] = Describe.Describe.Graph[i + 1][j]._Name;
                        }
                        else if ((_bottomOnCurWay) && (!_topOnCurWay) && (PABCSystemImpl.IndexOf(Describe.Describe.Current_Way, Describe.Describe.Graph[i + 1][j]._Name) < index))
                        {
                            Array.Resize(ref Describe.Describe.SecondWayVertex, Describe.Describe.SecondWayVertex.Length + 1);
                            for (var h = 0; h <= Describe.Describe.SecondWayVertex.Length - 1; h++)
                                if (Describe.Describe.SecondWayVertex[h] == null || Describe.Describe.SecondWayVertex[h] == "")
                                    Describe.Describe.SecondWayVertex[h] = "";
                            Describe.Describe.SecondWayVertex[Describe.Describe.SecondWayVertex.Length - 1] = Describe.Describe.Graph[i - 1][j]._Name;
                        }
                    }
                    else if (topVal == rightVal)
                    {
                        if ((_topOnCurWay) && (!_rightOnCurWay) && (PABCSystemImpl.IndexOf(Describe.Describe.Current_Way, Describe.Describe.Graph[i - 1][j]._Name) < index))
                        {
                            Array.Resize(ref Describe.Describe.SecondWayVertex, Describe.Describe.SecondWayVertex.Length + 1);
                            for (var h = 0; h <= Describe.Describe.SecondWayVertex.Length - 1; h++)
                                if (Describe.Describe.SecondWayVertex[h] == null || Describe.Describe.SecondWayVertex[h] == "")
                                    Describe.Describe.SecondWayVertex[h] = "";
                            Describe.Describe.SecondWayVertex[Describe.Describe.SecondWayVertex.Length - 1] = Describe.Describe.Graph[i][j + 1]._Name;
                        }
                        else if ((!_topOnCurWay) && (_rightOnCurWay) && (PABCSystemImpl.IndexOf(Describe.Describe.Current_Way, Describe.Describe.Graph[i][j + 1]._Name) < index))
                        {
                            Array.Resize(ref Describe.Describe.SecondWayVertex, Describe.Describe.SecondWayVertex.Length + 1);
                            for (var h = 0; h <= Describe.Describe.SecondWayVertex.Length - 1; h++)
                                if (Describe.Describe.SecondWayVertex[h] == null || Describe.Describe.SecondWayVertex[h] == "")
                                    Describe.Describe.SecondWayVertex[h] = "";
                            Describe.Describe.SecondWayVertex[Describe.Describe.SecondWayVertex.Length - 1] = Describe.Describe.Graph[i - 1][j]._Name;
                        }
                    }
                    else if (rightVal == leftVal)
                    {
                        if ((_rightOnCurWay) && (!_leftOnCurWay) && (PABCSystemImpl.IndexOf(Describe.Describe.Current_Way, Describe.Describe.Graph[i][j + 1]._Name) < index))
                        {
                            Array.Resize(ref Describe.Describe.SecondWayVertex, Describe.Describe.SecondWayVertex.Length + 1);
                            for (var h = 0; h <= Describe.Describe.SecondWayVertex.Length - 1; h++)
                                if (Describe.Describe.SecondWayVertex[h] == null || Describe.Describe.SecondWayVertex[h] == "")
                                    Describe.Describe.SecondWayVertex[h] = "";
                            Describe.Describe.SecondWayVertex[Describe.Describe.SecondWayVertex.Length - 1] = Describe.Describe.Graph[i][j - 1]._Name;
                        }
                        else if ((!_rightOnCurWay) && (_leftOnCurWay) && (PABCSystemImpl.IndexOf(Describe.Describe.Current_Way, Describe.Describe.Graph[i][j - 1]._Name) < index))
                        {
                            Array.Resize(ref Describe.Describe.SecondWayVertex, Describe.Describe.SecondWayVertex.Length + 1);
                            for (var h = 0; h <= Describe.Describe.SecondWayVertex.Length - 1; h++)
                                if (Describe.Describe.SecondWayVertex[h] == null || Describe.Describe.SecondWayVertex[h] == "")
                                    Describe.Describe.SecondWayVertex[h] = "";
                            Describe.Describe.SecondWayVertex[Describe.Describe.SecondWayVertex.Length - 1] = Describe.Describe.Graph[i][j + 1]._Name;
                        }
                    }
                    else if (rightVal == bottomVal)
                    {
                        if ((_rightOnCurWay) && (!_bottomOnCurWay) && (PABCSystemImpl.IndexOf(Describe.Describe.Current_Way, Describe.Describe.Graph[i][j + 1]._Name) < index))
                        {
                            Array.Resize(ref Describe.Describe.SecondWayVertex, Describe.Describe.SecondWayVertex.Length + 1);
                            for (var h = 0; h <= Describe.Describe.SecondWayVertex.Length - 1; h++)
                                if (Describe.Describe.SecondWayVertex[h] == null || Describe.Describe.SecondWayVertex[h] == "")
                                    Describe.Describe.SecondWayVertex[h] = "";
                            Describe.Describe.SecondWayVertex[Describe.Describe.SecondWayVertex.Length - 1] = Describe.Describe.Graph[i + 1][j]._Name;
                        }
                        else if ((!_rightOnCurWay) && (_bottomOnCurWay) && (PABCSystemImpl.IndexOf(Describe.Describe.Current_Way, Describe.Describe.Graph[i + 1][j]._Name) < index))
                        {
                            Array.Resize(ref Describe.Describe.SecondWayVertex, Describe.Describe.SecondWayVertex.Length + 1);
                            for (var h = 0; h <= Describe.Describe.SecondWayVertex.Length - 1; h++)
                                if (Describe.Describe.SecondWayVertex[h] == null || Describe.Describe.SecondWayVertex[h] == "")
                                    Describe.Describe.SecondWayVertex[h] = "";
                            Describe.Describe.SecondWayVertex[Describe.Describe.SecondWayVertex.Length - 1] = Describe.Describe.Graph[i][j + 1]._Name;
                        }
                    }
                    else if (leftVal == bottomVal)
                    {
                        if ((_bottomOnCurWay) && (!_leftOnCurWay) && (PABCSystemImpl.IndexOf(Describe.Describe.Current_Way, Describe.Describe.Graph[i + 1][j]._Name) < index))
                        {
                            Array.Resize(ref Describe.Describe.SecondWayVertex, Describe.Describe.SecondWayVertex.Length + 1);
                            for (var h = 0; h <= Describe.Describe.SecondWayVertex.Length - 1; h++)
                                if (Describe.Describe.SecondWayVertex[h] == null || Describe.Describe.SecondWayVertex[h] == "")
                                    Describe.Describe.SecondWayVertex[h] = "";
                            Describe.Describe.SecondWayVertex[Describe.Describe.SecondWayVertex.Length - 1] = Describe.Describe.Graph[i][j - 1]._Name;
                        }
                        else if ((!_bottomOnCurWay) && (_leftOnCurWay) && (PABCSystemImpl.IndexOf(Describe.Describe.Current_Way, Describe.Describe.Graph[i][j - 1]._Name) < index))
                        {
                            Array.Resize(ref Describe.Describe.SecondWayVertex, Describe.Describe.SecondWayVertex.Length + 1);
                            for (var h = 0; h <= Describe.Describe.SecondWayVertex.Length - 1; h++)
                                if (Describe.Describe.SecondWayVertex[h] == null || Describe.Describe.SecondWayVertex[h] == "")
                                    Describe.Describe.SecondWayVertex[h] = "";
                            Describe.Describe.SecondWayVertex[Describe.Describe.SecondWayVertex.Length - 1] = Describe.Describe.Graph[i + 1][j]._Name;
                        }
                    }
                }
            // Several route cells can add the same name, so duplicates may appear. Only an empty
            // list clears SecondVertex.
            if (Describe.Describe.SecondWayVertex.Length == 0) Describe.Describe.SecondVertex = false;
            else Describe.Describe.SecondVertex = true;
        }
        /// <summary>
        /// Builds Second_way, a second route from a-1 to the end. It picks a candidate branch cell
        /// and follows the route from its end back to the route cell next to the candidate. It then
        /// steps through the candidate and descends by totals until it meets the route again, adds
        /// the route's start, and finally reverses the whole array.
        /// </summary>
        public static void GenerateSecondWay()
        {
            int indexOfSecondVert;
            int TempPoint;
            int prevX, prevY;
            string TempVa = "";
            string closeVertex = "";

            // Draws random candidates until one passes the edge test, so SecondWayVertex must hold
            // at least one name. The loop only ends once some candidate passes.
            while (true)
            {
                TempVa = Describe.Describe.SecondWayVertex[(PABCSystem.Random(Describe.Describe.SecondWayVertex.Length))];
                indexOfSecondVert = PABCSystem.Ord(TempVa[0]) - 96;//Получаем координату x
                TempPoint = PABCSystem.StrToInt(TempVa[2].ToString());//получаем координату y
                // Accepts a candidate whose 1-based column lies strictly inside 1..GraphWidth, or
                // whose row lies strictly between 1 and GraphWidth.
                if ((indexOfSecondVert > 1 && indexOfSecondVert < Describe.Describe.GraphWidth) || (TempPoint > 1 && TempPoint < Describe.Describe.GraphWidth))
                    break;
            }
            closeVertex = "";
            // Finds a route cell sharing a row with the candidate one column away, or sharing a
            // column one row away. When several match, the last in route order is kept.
            for (var index = 0; index <= Describe.Describe.Current_Way.Length - 1; index++)
            {
                if (TempPoint == PABCSystem.StrToInt(Describe.Describe.Current_Way[index][2].ToString()) && PABCSystem.Abs(indexOfSecondVert - (PABCSystem.Ord(Describe.Describe.Current_Way[index][0]) - 96)) == 1)
                {
                    closeVertex = Describe.Describe.Current_Way[index];
                }
                if (indexOfSecondVert == PABCSystem.Ord(Describe.Describe.Current_Way[index][0]) - 96 && PABCSystem.Abs(TempPoint - PABCSystem.StrToInt(Describe.Describe.Current_Way[index][2].ToString())) == 1)
                {
                    closeVertex = Describe.Describe.Current_Way[index];
                }
            }

            // Takes Current_Way from closeVertex's index up to the array length, that is, the
            // route's tail from closeVertex to the end cell.
            Describe.Describe.Second_way = PABCSystemImpl.SystemSlice(Describe.Describe.Current_Way, 0, PABCSystemImpl.IndexOf(Describe.Describe.Current_Way, closeVertex), Describe.Describe.Current_Way.Length, 1);
            // After the reversal the array runs from the end cell back to closeVertex, and the
            // candidate is then appended after it.
            Array.Reverse(Describe.Describe.Second_way);
            Array.Resize(ref Describe.Describe.Second_way, Describe.Describe.Second_way.Length + 1);
            for (var index = 0; index <= Describe.Describe.Second_way.Length - 1; index++)
                if (Describe.Describe.Second_way[index] == null || Describe.Describe.Second_way[index] == "")
                    Describe.Describe.Second_way[index] = "";
            Describe.Describe.Second_way[Describe.Describe.Second_way.Length - 1] = TempVa;
            // The coordinates become 0-based. The excluded previous cell starts as the candidate
            // itself, so the first step may go toward any neighbour.
            prevX = indexOfSecondVert - 1;
            prevY = TempPoint - 1;
            indexOfSecondVert -= 1;
            TempPoint -= 1;
            //Ищем кородинаты, близкие к равным текущему пути 
            while (!(PABCSystemImpl.IndexOf(Describe.Describe.Current_Way, PABCSystem.Chr(indexOfSecondVert + 97) + "-" + PABCSystem.IntToStr(TempPoint + 1)) != -1))
            {
                // Each pass moves one cell toward a-1 until the current cell lies on Current_Way.
                // The first move takes the smallest total among the neighbours other than the
                // previous cell.
                int MinWayVal;
                MinWayVal = 1000000;
                // Neighbours are tried in the order up, left, down, right, and only the smallest
                // total is kept here. The cell itself is chosen by the scan below.
                if (TempPoint > 0)
                    if ((Describe.Describe.Graph[TempPoint - 1][indexOfSecondVert]._NewMinWayVal < MinWayVal) && ((TempPoint - 1 != prevY) || (indexOfSecondVert != prevX)))
                    {
                        MinWayVal = Describe.Describe.Graph[TempPoint - 1][indexOfSecondVert]._NewMinWayVal;
                    }
                if (indexOfSecondVert > 0)
                    if ((Describe.Describe.Graph[TempPoint][indexOfSecondVert - 1]._NewMinWayVal < MinWayVal) && ((TempPoint != prevY) || ((indexOfSecondVert - 1) != prevX)))
                    {
                        MinWayVal = Describe.Describe.Graph[TempPoint][indexOfSecondVert - 1]._NewMinWayVal;
                    }
                if (TempPoint < Describe.Describe.GraphHeight - 1)
                    if ((Describe.Describe.Graph[TempPoint + 1][indexOfSecondVert]._NewMinWayVal < MinWayVal) && ((TempPoint + 1 != prevY) || (indexOfSecondVert != prevX)))
                    {
                        MinWayVal = Describe.Describe.Graph[TempPoint + 1][indexOfSecondVert]._NewMinWayVal;
                    }
                if (indexOfSecondVert < Describe.Describe.GraphWidth - 1)
                    if ((Describe.Describe.Graph[TempPoint][indexOfSecondVert + 1]._NewMinWayVal < MinWayVal) && ((TempPoint != prevY) || (indexOfSecondVert + 1 != prevX)))
                    {
                        MinWayVal = Describe.Describe.Graph[TempPoint][indexOfSecondVert + 1]._NewMinWayVal;
                    }
                // The scan goes from bottom-right to top-left and appends the first neighbour whose
                // total equals the chosen minimum, one step a pass.
                for (var _row2 = Describe.Describe.GraphHeight - 1; _row2 >= 0; _row2--)
                {
                    for (var _col2 = Describe.Describe.GraphWidth - 1; _col2 >= 0; _col2--)
                    {
                        if ((Describe.Describe.Graph[_row2][_col2]._NewMinWayVal == MinWayVal) &&
                            ((((_row2 == TempPoint + 1) || (_row2 == TempPoint - 1)) && (_col2 == indexOfSecondVert)) ||
                             (((_col2 == indexOfSecondVert + 1) || (_col2 == indexOfSecondVert - 1)) && (_row2 == TempPoint))))
                        {
                            prevX = indexOfSecondVert;
                            prevY = TempPoint;
                            indexOfSecondVert = _col2;
                            TempPoint = _row2;
                            Array.Resize(ref Describe.Describe.Second_way, Describe.Describe.Second_way.Length + 1);
                            for (var h = 0; h <= Describe.Describe.Second_way.Length - 1; h++)
                                if (Describe.Describe.Second_way[h] == null || Describe.Describe.Second_way[h] == "")
                                    Describe.Describe.Second_way[h] = "";
                            Describe.Describe.Second_way[Describe.Describe.Second_way.Length - 1] = Describe.Describe.Graph[_row2][_col2]._Name;
                            // Setting _row2 to -1 and breaking ends both loops, so at most one
                            // cell is added per pass.
                            _row2 = -1;
                            break;
                        }

                    }
                }

            }

            // Finds where the descent met the route and steps one cell back toward a-1. A value
            // below 0 means it met at a-1, and nothing more is added.
            TempPoint = PABCSystemImpl.IndexOf(Describe.Describe.Current_Way, Describe.Describe.Second_way[Describe.Describe.Second_way.Length - 1]) - 1;
            if (TempPoint >= 0)
            {
                // Adds the route's cells before the meeting point in reverse, ending with a-1, so
                // the array runs from the end to a-1.
                for (var _col2 = TempPoint; _col2 >= 0; _col2--)
                {
                    Array.Resize(ref Describe.Describe.Second_way, Describe.Describe.Second_way.Length + 1);
                    for (var h = 0; h <= Describe.Describe.Second_way.Length - 1; h++)
                        if (Describe.Describe.Second_way[h] == null || Describe.Describe.Second_way[h] == "")
                            Describe.Describe.Second_way[h] = "";
                    Describe.Describe.Second_way[Describe.Describe.Second_way.Length - 1] = Describe.Describe.Current_Way[_col2];
                }

            }
            // The final reversal gives start-to-end order. For example, route a-1 a-2 b-2 c-2 c-3
            // with candidate b-3, closeVertex c-3 and a descent meeting b-2 gives Second_way a-1
            // a-2 b-2 b-3 c-3.
            Array.Reverse(Describe.Describe.Second_way);
        }
        /// <summary>
        /// For each cell on either route, finds the sides from which a route enters it or where the
        /// other route touches it. It then raises the weight of neighbouring cells on neither route
        /// whose total is not above that of a marked side, so those cells stop competing with the
        /// routes.
        /// </summary>
        public static void CorrectGraphVal()
        {
            bool WeAreOnCurWay;
            bool WeAreOnSecWay;
            bool topOnWay;
            bool rightOnWay;
            bool bottomOnWay;
            bool leftOnWay;

            int topVal;
            int bottomVal;
            int rightVal;
            int leftVal;
            int index;
            int i, j;

            for (i = 0; i <= Describe.Describe.GraphHeight - 1; i++)
                for (j = 0; j <= Describe.Describe.GraphWidth - 1; j++)
                {
                    // The totals are recomputed for every cell because raises made for earlier
                    // cells change them.
                    ValWayCheck();
                    // Different negative values for missing neighbours keep the comparisons below
                    // from matching a side outside the grid.
                    leftVal = -1;
                    topVal = -2;
                    bottomVal = -3;
                    rightVal = -4;
                    WeAreOnCurWay = false;
                    WeAreOnSecWay = false;
                    topOnWay = false;
                    rightOnWay = false;
                    bottomOnWay = false;
                    leftOnWay = false;
                    //В путях ищем наш объект, вокруг которого будем вычислять 
                    for (index = 0; index <= Describe.Describe.Current_Way.Length - 1; index++)
                    {
                        if (Describe.Describe.Graph[i][j]._Name == Describe.Describe.Current_Way[index])
                        {
                            WeAreOnCurWay = true;
                            // Испльзуем методы для того, чтобы вычислить координаты отностиельно вершины и таблицы с координатами
                            if (index > 0)
                            {
                                // Each flag names the side of the previous route cell. If the
                                // column letter rose by 1, the route came from the left; if the
                                // row number rose by 1, it came from above.
                                if (PABCSystem.Ord(Describe.Describe.Current_Way[index][0]) - PABCSystem.Ord(Describe.Describe.Current_Way[index - 1][0]) == 1)
                                    leftOnWay = true;
                                if (PABCSystem.Ord(Describe.Describe.Current_Way[index][0]) - PABCSystem.Ord(Describe.Describe.Current_Way[index - 1][0]) == -1)
                                    rightOnWay = true;
                                if (PABCSystem.StrToInt(Describe.Describe.Current_Way[index][2].ToString()) - PABCSystem.StrToInt(Describe.Describe.Current_Way[index - 1][2].ToString()) == 1)
                                    topOnWay = true;
                                if (PABCSystem.StrToInt(Describe.Describe.Current_Way[index][2].ToString()) - PABCSystem.StrToInt(Describe.Describe.Current_Way[index - 1][2].ToString()) == -1)
                                    bottomOnWay = true;
                            }
                            // For a route cell that Second_way does not share, any neighbour lying
                            // on Second_way is also marked, because that route runs alongside.
                            if (PABCSystemImpl.IndexOf(Describe.Describe.Second_way, Describe.Describe.Current_Way[index]) == -1)
                            {
                                if (i > 0)
                                {
                                    for (var t = Describe.Describe.Second_way.Length - 1; t >= 0; t--)
                                        if (Describe.Describe.Graph[i - 1][j]._Name == Describe.Describe.Second_way[t])
                                        {
                                            topOnWay = true;
                                            break;
                                        }
                                }
                                if (i < Describe.Describe.GraphHeight - 1)
                                {
                                    for (var t = Describe.Describe.Second_way.Length - 1; t >= 0; t--)
                                        if (Describe.Describe.Graph[i + 1][j]._Name == Describe.Describe.Second_way[t])
                                        {
                                            bottomOnWay = true;
                                            break;
                                        }
                                }
                                if (j > 0)
                                {
                                    for (var t = Describe.Describe.Second_way.Length - 1; t >= 0; t--)
                                        if (Describe.Describe.Graph[i][j - 1]._Name == Describe.Describe.Second_way[t])
                                        {
                                            leftOnWay = true;
                                            break;
                                        }
                                }
                                if (j < Describe.Describe.GraphWidth - 1)
                                {
                                    for (var t = Describe.Describe.Second_way.Length - 1; t >= 0; t--)
                                        if (Describe.Describe.Graph[i][j + 1]._Name == Describe.Describe.Second_way[t])
                                        {
                                            rightOnWay = true;
                                            break;
                                        }

                                }
                            }
                            break;
                        }
                    }

                    // SecondWayVertex is emptied here, so the candidates from FindVertex do not
                    // survive this method.
                    Array.Resize(ref Describe.Describe.SecondWayVertex, 0);

                    //То же самое, что и в прошлом вложенном цикле, только теперь для второго пути
                    for (index = 0; index <= Describe.Describe.Second_way.Length - 1; index++)
                    {
                        if (Describe.Describe.Graph[i][j]._Name == Describe.Describe.Second_way[index])
                        {
                            WeAreOnSecWay = true;
                            if (index > 0)
                            {
                                if (PABCSystem.Ord(Describe.Describe.Second_way[index][0]) - PABCSystem.Ord(Describe.Describe.Second_way[index - 1][0]) == 1)
                                    leftOnWay = true;
                                if (PABCSystem.Ord(Describe.Describe.Second_way[index][0]) - PABCSystem.Ord(Describe.Describe.Second_way[index - 1][0]) == -1)
                                    rightOnWay = true;
                                if (PABCSystem.StrToInt(Describe.Describe.Second_way[index][2].ToString()) - PABCSystem.StrToInt(Describe.Describe.Second_way[index - 1][2].ToString()) == 1)
                                    topOnWay = true;
                                if (PABCSystem.StrToInt(Describe.Describe.Second_way[index][2].ToString()) - PABCSystem.StrToInt(Describe.Describe.Second_way[index - 1][2].ToString()) == -1)
                                    bottomOnWay = true;
                            }
                            // This is the same neighbour marking as above, seen from Second_way,
                            // for its cells that Current_Way does not share.
                            if (PABCSystemImpl.IndexOf(Describe.Describe.Current_Way, Describe.Describe.Second_way[index]) == -1)
                            {
                                if (i > 0)
                                {
                                    for (var t = Describe.Describe.Current_Way.Length - 1; t >= 0; t--)
                                        if (Describe.Describe.Graph[i - 1][j]._Name == Describe.Describe.Current_Way[t])
                                        {
                                            topOnWay = true;
                                            break;
                                        }
                                }
                                if (i < Describe.Describe.GraphHeight - 1)
                                {
                                    for (var t = Describe.Describe.Current_Way.Length - 1; t >= 0; t--)
                                        if (Describe.Describe.Graph[i + 1][j]._Name == Describe.Describe.Current_Way[t])
                                        {
                                            bottomOnWay = true;
                                            break;
                                        }
                                }
                                if (j > 0)
                                {
                                    for (var t = Describe.Describe.Current_Way.Length - 1; t >= 0; t--)
                                        if (Describe.Describe.Graph[i][j - 1]._Name == Describe.Describe.Current_Way[t])
                                        {
                                            leftOnWay = true;
                                            break;
                                        }
                                }
                                if (j < Describe.Describe.GraphWidth - 1)
                                {
                                    for (var t = Describe.Describe.Current_Way.Length - 1; t >= 0; t--)
                                        if (Describe.Describe.Graph[i][j + 1]._Name == Describe.Describe.Current_Way[t])
                                        {
                                            rightOnWay = true;
                                            break;
                                        }

                                }
                            }
                            break;
                        }
                    }
                    // Cells on neither route only change as neighbours of route cells.
                    if ((!WeAreOnCurWay) && (!WeAreOnSecWay))
                        continue;

                    // The neighbour totals are read from the ValWayCheck run at the start of this
                    // cell.
                    if (i > 0)
                        topVal = Describe.Describe.Graph[i - 1][j]._NewMinWayVal;
                    if (i < Describe.Describe.GraphHeight - 1)
                        bottomVal = Describe.Describe.Graph[i + 1][j]._NewMinWayVal;

                    if (j > 0)
                        leftVal = Describe.Describe.Graph[i][j - 1]._NewMinWayVal;

                    if (j < Describe.Describe.GraphWidth - 1)
                        rightVal = Describe.Describe.Graph[i][j + 1]._NewMinWayVal;
                    //Теперь мы можем проверить данную вершину на соответствие значениям итерированной матрицы
                    //Главное, что мы можем, в случае необъодимости включить в вычисление данную вершину, вычислив исходя из полученного значении из матрицы
                    // Only neighbours on neither route are raised; both routes keep their weights.
                    if ((j > 0) && (topOnWay) && (!leftOnWay) && (leftVal <= topVal) && (PABCSystemImpl.IndexOf(Describe.Describe.Current_Way, Describe.Describe.Graph[i][j - 1]._Name) == -1) && (PABCSystemImpl.IndexOf(Describe.Describe.Second_way, Describe.Describe.Graph[i][j - 1]._Name) == -1))
                        Describe.Describe.Graph[i][j - 1]._Val = Describe.Describe.Graph[i][j - 1]._Val + (topVal - leftVal + 1);
                    //Далее эти же условия, только с нужными нам исключениями, чтобы гарантировать разницу в вычислениях первого и второго пути
                    if ((i > 0) && (leftOnWay) && (!topOnWay) && (leftVal >= topVal) && (PABCSystemImpl.IndexOf(Describe.Describe.Current_Way, Describe.Describe.Graph[i - 1][j]._Name) == -1) && (PABCSystemImpl.IndexOf(Describe.Describe.Second_way, Describe.Describe.Graph[i - 1][j]._Name) == -1))
                        Describe.Describe.Graph[i - 1][j]._Val = Describe.Describe.Graph[i - 1][j]._Val + (leftVal - topVal + 1);
                    // Entered from above with the bottom neighbour unmarked and not dearer: the
                    // bottom weight grows by the gap plus 1. For example, top 12 and bottom 9 give
                    // +4, so the bottom total becomes 13.
                    if ((i < Describe.Describe.GraphHeight - 1) && (topOnWay) && (!bottomOnWay) && (bottomVal <= topVal) && (PABCSystemImpl.IndexOf(Describe.Describe.Current_Way, Describe.Describe.Graph[i + 1][j]._Name) == -1) && (PABCSystemImpl.IndexOf(Describe.Describe.Second_way, Describe.Describe.Graph[i + 1][j]._Name) == -1))
                        Describe.Describe.Graph[i + 1][j]._Val = Describe.Describe.Graph[i + 1][j]._Val + (topVal - bottomVal + 1);
                    // Marked below, unmarked above, and top not dearer: the top cell is raised by
                    // bottomVal - topVal + 1, which gives +1 when both are equal.
                    if ((i > 0) && (bottomOnWay) && (!topOnWay) && (bottomVal >= topVal) && (PABCSystemImpl.IndexOf(Describe.Describe.Current_Way, Describe.Describe.Graph[i - 1][j]._Name) == -1) && (PABCSystemImpl.IndexOf(Describe.Describe.Second_way, Describe.Describe.Graph[i - 1][j]._Name) == -1))
                        Describe.Describe.Graph[i - 1][j]._Val = Describe.Describe.Graph[i - 1][j]._Val + (bottomVal - topVal + 1);
                    // Marked above, unmarked right, and right not dearer: the right cell is raised
                    // until it is one above the top total.
                    if ((j < Describe.Describe.GraphWidth - 1) && (topOnWay) && (!rightOnWay) && (rightVal <= topVal) && (PABCSystemImpl.IndexOf(Describe.Describe.Current_Way, Describe.Describe.Graph[i][j + 1]._Name) == -1) && (PABCSystemImpl.IndexOf(Describe.Describe.Second_way, Describe.Describe.Graph[i][j + 1]._Name) == -1))
                        Describe.Describe.Graph[i][j + 1]._Val = Describe.Describe.Graph[i][j + 1]._Val + (topVal - rightVal + 1);
                    // Marked right, unmarked above: the top cell is raised until it is one above
                    // the right total.
                    if ((i > 0) && (!topOnWay) && (rightOnWay) && (rightVal >= topVal) && (PABCSystemImpl.IndexOf(Describe.Describe.Current_Way, Describe.Describe.Graph[i - 1][j]._Name) == -1) && (PABCSystemImpl.IndexOf(Describe.Describe.Second_way, Describe.Describe.Graph[i - 1][j]._Name) == -1))
                        Describe.Describe.Graph[i - 1][j]._Val = Describe.Describe.Graph[i - 1][j]._Val + (rightVal - topVal + 1);
                    // Marked right, unmarked left: the left cell is raised by rightVal - leftVal +
                    // 1.
                    if ((j > 0) && (rightOnWay) && (!leftOnWay) && (leftVal <= rightVal) && (PABCSystemImpl.IndexOf(Describe.Describe.Current_Way, Describe.Describe.Graph[i][j - 1]._Name) == -1) && (PABCSystemImpl.IndexOf(Describe.Describe.Second_way, Describe.Describe.Graph[i][j - 1]._Name) == -1))
                        Describe.Describe.Graph[i][j - 1]._Val = Describe.Describe.Graph[i][j - 1]._Val + (rightVal - leftVal + 1);
                    // Marked left, unmarked right: the right cell is raised by leftVal - rightVal
                    // + 1.
                    if ((j < Describe.Describe.GraphWidth - 1) && (!rightOnWay) && (leftOnWay) && (leftVal >= rightVal) && (PABCSystemImpl.IndexOf(Describe.Describe.Current_Way, Describe.Describe.Graph[i][j + 1]._Name) == -1) && (PABCSystemImpl.IndexOf(Describe.Describe.Second_way, Describe.Describe.Graph[i][j + 1]._Name) == -1))
                        Describe.Describe.Graph[i][j + 1]._Val = Describe.Describe.Graph[i][j + 1]._Val + (leftVal - rightVal + 1);
                    // Marked right, unmarked below: the bottom cell is raised until it is one
                    // above the right total.
                    if ((i < Describe.Describe.GraphHeight - 1) && (rightOnWay) && (!bottomOnWay) && (bottomVal <= rightVal) && (PABCSystemImpl.IndexOf(Describe.Describe.Current_Way, Describe.Describe.Graph[i + 1][j]._Name) == -1) && (PABCSystemImpl.IndexOf(Describe.Describe.Second_way, Describe.Describe.Graph[i + 1][j]._Name) == -1))
                        Describe.Describe.Graph[i + 1][j]._Val = Describe.Describe.Graph[i + 1][j]._Val + (rightVal - bottomVal + 1);
                    // Marked below, unmarked right: the right cell is raised until it is one above
                    // the bottom total.
                    if ((j < Describe.Describe.GraphWidth - 1) && (!rightOnWay) && (bottomOnWay) && (bottomVal >= rightVal) && (PABCSystemImpl.IndexOf(Describe.Describe.Current_Way, Describe.Describe.Graph[i][j + 1]._Name) == -1) && (PABCSystemImpl.IndexOf(Describe.Describe.Second_way, Describe.Describe.Graph[i][j + 1]._Name) == -1))
                        Describe.Describe.Graph[i][j + 1]._Val = Describe.Describe.Graph[i][j + 1]._Val + (bottomVal - rightVal + 1);

                    // Marked below, unmarked left: the left cell is raised by bottomVal - leftVal
                    // + 1.
                    if ((j > 0) && (bottomOnWay) && (!leftOnWay) && (leftVal <= bottomVal) && (PABCSystemImpl.IndexOf(Describe.Describe.Current_Way, Describe.Describe.Graph[i][j - 1]._Name) == -1) && (PABCSystemImpl.IndexOf(Describe.Describe.Second_way, Describe.Describe.Graph[i][j - 1]._Name) == -1))
                        Describe.Describe.Graph[i][j - 1]._Val = Describe.Describe.Graph[i][j - 1]._Val + (bottomVal - leftVal + 1);
                    // Marked left, unmarked below: the bottom cell is raised by leftVal -
                    // bottomVal + 1. All rules use totals read before any raise for this cell, so
                    // several rules can raise the same neighbour.
                    if ((i < Describe.Describe.GraphHeight - 1) && (!bottomOnWay) && (leftOnWay) && (leftVal >= bottomVal) && (PABCSystemImpl.IndexOf(Describe.Describe.Current_Way, Describe.Describe.Graph[i + 1][j]._Name) == -1) && (PABCSystemImpl.IndexOf(Describe.Describe.Second_way, Describe.Describe.Graph[i + 1][j]._Name) == -1))
                        Describe.Describe.Graph[i + 1][j]._Val = Describe.Describe.Graph[i + 1][j]._Val + (leftVal - bottomVal + 1);

                    ValWayCheck();//Валим алгоритм для задания минимальных значений клеток
                    // The neighbour totals are read again after the raises. The next cell resets
                    // these locals and reruns ValWayCheck before using them.
                    if (i > 0)
                        topVal = Describe.Describe.Graph[i - 1][j]._NewMinWayVal;
                    if (i < Describe.Describe.GraphHeight - 1)
                        bottomVal = Describe.Describe.Graph[i + 1][j]._NewMinWayVal;

                    if (j > 0)
                        leftVal = Describe.Describe.Graph[i][j - 1]._NewMinWayVal;

                    if (j < Describe.Describe.GraphWidth - 1)
                        rightVal = Describe.Describe.Graph[i][j + 1]._NewMinWayVal;
                }
        }
    }
}
