/*
 * Applies cell-level edits to a Microsoft Excel selection through the Interop Range type: case and
 * whitespace changes, number formatting and ranking, masking, highlighting of equal or differing
 * values, parsing and checking of 18-character ID strings, random test data, and shuffling of
 * rows, columns or cells. Most public methods share the signature (Range, string param). They walk
 * the cells with foreach and overwrite Value2, Value or Interior in place. The ID methods share
 * one tab-separated table that is read once into IdCityCode, and IdCountyCode is derived lazily
 * from it. GetIdValidationCode computes the check character used by CheckId, MigrationIdFrom15To18
 * and FillRandomIdNo.
 */
using System.Collections.ObjectModel;
using System.Drawing;
using System.Text;
using Fenratra.Core.Utils;
using ZendaDex.Com.Utils;
using Microsoft.Office.Interop.Excel;
using Point = System.Drawing.Point;
using XlPattern = Microsoft.Office.Interop.Excel.XlPattern;

namespace MelteLin.Logics;

static class MsExcelCellDataUtils
{

    /// <summary>
    /// Cache behind IdCityCode. It is set only after the whole file has been read, so a read that
    /// throws leaves it null and the next access tries again.
    /// </summary>
    private static ReadOnlyDictionary<string, string>? _idCityCode = null;

    /// <summary>
    /// Loaded on first access from the relative path Datas\IdCityCode, which is resolved against
    /// the process's current directory. Each line is split on tabs, and its first two fields become
    /// the key and the value. A duplicate key makes Dictionary.Add throw, and a line with no tab
    /// throws IndexOutOfRangeException. The file must therefore hold one unique tab-separated pair
    /// per line.
    /// </summary>
    public static ReadOnlyDictionary<string, string> IdCityCode
    {
        get
        {
            if (_idCityCode == null)
            {
                Dictionary<string, string> cache = new Dictionary<string, string>();

                using (StreamReader reader = new StreamReader(@"Datas\IdCityCode"))
                {
                    while (!reader.EndOfStream)
                    {
                        string? content = reader.ReadLine();

                        // Blank lines are skipped, including the empty read that a trailing
                        // newline can produce.
                        if (string.IsNullOrEmpty(content))
                        {
                            continue;
                        }

                        string[] arr = content.Split('\t');
                        cache.Add(arr[0], arr[1]);
                    }

                    // The read-only wrapper lets every ID method share one table without being
                    // able to change it through this property.
                    _idCityCode = new ReadOnlyDictionary<string, string>(cache);
                }
            }

            return _idCityCode;
        }
    }

    /// <summary>
    /// Only cells whose Value2 is a string change. Numbers, dates, booleans and empty cells keep
    /// their values, and the trim and case methods below follow the same rule.
    /// </summary>
    public static void ToUpperCase(Range range, string param)
    {
        foreach (Range r in range)
        {
            if (r.Value2 is string str)
            {
                r.Value2 = str.ToUpper();
            }
        }
    }

    public static void TrimStart(Range range, string param)
    {
        foreach (Range r in range)
        {
            if (r.Value2 is string str)
            {
                r.Value2 = str.TrimStart();
            }
        }
    }

    public static void TrimEnd(Range range, string param)
    {
        foreach (Range r in range)
        {
            if (r.Value2 is string str)
            {
                r.Value2 = str.TrimEnd();
            }
        }
    }

    public static void Trim(Range range, string param)
    {
        foreach (Range r in range)
        {
            if (r.Value2 is string str)
            {
                r.Value2 = str.Trim();
            }
        }
    }

    /// <summary>
    /// Trim removes leading and trailing whitespace of any kind. The Replace calls then drop every
    /// inner space and tab, so "a b\tc" becomes "abc". Other inner whitespace, such as line breaks,
    /// stays.
    /// </summary>
    public static void TrimAllSpace(Range range, string param)
    {
        foreach (Range r in range)
        {
            if (r.Value2 is string str)
            {
                r.Value2 = str.Trim().Replace(" ", "").Replace("\t", "");
            }
        }
    }

    public static void UpdateNumberScaleByDisplay(Range range, string param)
    {
        foreach (Range r in range)
        {
            if (r.Value2 is double)
            {
                // Text is the value as currently displayed. Writing it back makes the stored
                // number match the visible decimal places. A date, percent or currency display is
                // no plain number and is left as it is.
                string str = r.Text;
                if (double.TryParse(str, out double number))
                {
                    r.Value2 = number;
                }
            }
        }
    }

    public static void ToLowerCase(Range range, string param)
    {
        foreach (Range r in range)
        {
            if (r.Value2 is string str)
            {
                r.Value2 = str.ToLower();
            }
        }
    }

    /// <summary>
    /// A null or empty format leaves the range untouched. Empty cells are skipped, so they get no
    /// format.
    /// </summary>
    public static void ChangeRangeFormat(Range range, string param)
    {
        if (string.IsNullOrEmpty(param))
        {
            return;
        }

        foreach (Range r in range)
        {
            if (r.Value2 != null)
            {
                r.NumberFormat = param;
                // Assigning Value to itself re-enters the content, so Excel takes it in again
                // under the new NumberFormat rather than keeping the form it had.
                r.Value = r.Value;
            }
        }
    }

    /// <summary>
    /// Keeps the last four characters, replaces the four before them with asterisks, and keeps
    /// everything earlier through Left(Length - 8). For example, "abcdefghijk" becomes
    /// "abc****hijk".
    /// </summary>
    public static void MaskPhoneNo(Range range, string param)
    {
        foreach (Range r in range)
        {
            if (r.Value2 != null)
            {
                string txt = r.Value2.ToString() ?? string.Empty;

                if (txt.Length >= 7)
                {
                    txt = txt.Left(txt.Length - 8) + "****" + txt.Right(4);
                    r.Value2 = txt;
                }
            }
        }
    }

    /// <summary>
    /// Only values of exactly 18 characters are masked: the first four and last four stay, and the
    /// ten between them become asterisks.
    /// </summary>
    public static void MaskIdNo(Range range, string param)
    {
        foreach (Range r in range)
        {
            if (r.Value2 != null)
            {
                string txt = r.Value2.ToString() ?? string.Empty;

                if (txt.Length == 18)
                {
                    txt = txt.Left(4) + "**********" + txt.Right(4);
                    r.Value2 = txt;
                }
            }
        }
    }

    /// <summary>
    /// Two passes are needed because every rank depends on the full set of numbers. The first pass
    /// parses each non-empty cell's displayed Text and clears the cells that don't parse, so those
    /// cells get no rank. The second pass writes the count of strictly smaller numbers plus one.
    /// Ties share a rank and the next rank is skipped, so 5, 3, 5 becomes 2, 1, 2.
    /// </summary>
    public static void DisplayTheOrderOfNumber(Range range, string param)
    {
        List<double> numbers = new List<double>();

        foreach (Range r in range)
        {
            if (r.Value2 != null)
            {
                if (double.TryParse(r.Text, out double number))
                {
                    numbers.Add(number);
                }
                else
                {
                    r.Value2 = null;
                }
            }
        }

        foreach (Range r in range)
        {
            if (r.Value2 != null)
            {
                if (double.TryParse(r.Text, out double numberData))
                {
                    r.Value2 = numbers.Count(x => x < numberData) + 1;
                }
            }
        }
    }

    /// <summary>
    /// Each string cell becomes a hyperlink with the cell text as its address and Path.GetFileName
    /// of that text as its displayed text, so "dir\file.txt" shows "file.txt". Non-string cells get
    /// no link.
    /// </summary>
    public static void ConvertDataToLink(Range range, string param)
    {
        foreach (Range r in range)
        {
            if (r.Value2 is string path)
            {
                range.Hyperlinks.Add(r, path, Type.Missing, Type.Missing, Path.GetFileName(path));
            }
        }
    }

    /// <summary>
    /// The Point stores Row in X and Column in Y. A param starting with "COLUMN." groups by X, so
    /// the two cells of each row are compared. Any other param groups by Y, so the two cells of
    /// each column are compared. Groups without exactly two cells are skipped.
    /// </summary>
    public static void HighlightTwoDataDiff(Range range, string param)
    {
        var list = new List<KeyValuePair<Point, Range>>();

        foreach (Range r in range)
        {
            list.Add(new KeyValuePair<Point, Range>(new Point(r.Row, r.Column), r));
        }

        IEnumerable<IGrouping<int, KeyValuePair<Point, Range>>>? g = null;

        if (param.StartsWith("COLUMN.", StringComparison.OrdinalIgnoreCase))
        {
            g = list.GroupBy(x => x.Key.X);
        }
        else
        {
            g = list.GroupBy(x => x.Key.Y);
        }

        foreach (var grp in g)
        {
            List<KeyValuePair<Point, Range>> items = grp.ToList();

            if (items.Count() == 2)
            {
                // Equals compares the boxed Value2 objects by value, so 1.0 matches 1.0 but not
                // "1". With a ".DIFF" suffix, an unequal pair gets Color 255; without the suffix,
                // its pattern is cleared.
                if (!Equals(items[0].Value.Value2, items[1].Value.Value2))
                {
                    if (param.EndsWith(".DIFF", StringComparison.OrdinalIgnoreCase))
                    {
                        items[0].Value.Interior.Color = 255;
                        items[1].Value.Interior.Color = 255;
                    }
                    else
                    {
                        items[0].Value.Interior.Pattern = XlPattern.xlPatternNone;
                        items[1].Value.Interior.Pattern = XlPattern.xlPatternNone;
                    }

                    continue;
                }
            }
            else
            {
                continue;
            }

            // Reached only by equal pairs, because unequal pairs continue above. The roles here
            // are the reverse of those for an unequal pair.
            if (param.EndsWith(".DIFF", StringComparison.OrdinalIgnoreCase))
            {
                items[0].Value.Interior.Pattern = XlPattern.xlPatternNone;
                items[1].Value.Interior.Pattern = XlPattern.xlPatternNone;
            }
            else
            {
                items[0].Value.Interior.Color = 255;
                items[1].Value.Interior.Color = 255;
            }
        }
    }

    /// <summary>
    /// Hands out colors from a fixed cycle of nine. Because _idx starts at -1, the first call
    /// returns the first entry and the tenth call wraps back to it. Each new instance restarts the
    /// cycle.
    /// </summary>
    class MarkColor
    {
        private int[] _markColors =
        [
            16776960,
            16750848,
            16751103,
            10079487,
            13311,
            3407769,
            3394611,
            65535,
            16711833,
        ];

        private int _idx = -1;

        public int NextColor()
        {
            _idx++;
            _idx = _idx % _markColors.Length;

            return _markColors[_idx];
        }
    }

    /// <summary>
    /// Cells are grouped by Value2, and empty cells form their own group under a null key. With
    /// param "DIFF" in any case, groups are sorted by size and the largest is skipped. The most
    /// common value therefore stays uncolored and every other value gets its own color. Because the
    /// sort is stable, the group met first wins a tie for largest. With any other param, only
    /// values that occur more than once are colored. Beyond nine colored groups, the colors repeat.
    /// </summary>
    public static void HighlightSelectionAreaCell(Range range, string param)
    {
        List<KeyValuePair<object, Range>> valueCellPairs = new List<KeyValuePair<object, Range>>();

        foreach (Range r in range)
        {
            valueCellPairs.Add(new KeyValuePair<object, Range>(r.Value2, r));
        }

        var g = valueCellPairs.GroupBy(x => x.Key);

        MarkColor color = new MarkColor();

        if ("DIFF".Equals(param, StringComparison.OrdinalIgnoreCase))
        {
            foreach (var items in g.OrderByDescending(x => x.Count()).Skip(1))
            {
                int c = color.NextColor();

                //当前分类的颜色
                foreach (Range r in items.Select(x => x.Value))
                {
                    r.Interior.Color = c;
                }
            }
        }
        else
        {
            foreach (var items in g.Where(x => x.Count() > 1))
            {
                int c = color.NextColor();

                //当前分类的颜色
                foreach (Range r in items.Select(x => x.Value))
                {
                    r.Interior.Color = c;
                }
            }
        }
    }

    /// <summary>
    /// Looks up three keys built from the first six characters: the first two plus "0000", the
    /// first four plus "00", and all six. For "123456", the keys are "120000", "123400" and
    /// "123456". The names found are joined in that order. The cell is overwritten only when the
    /// six-character key itself is found.
    /// </summary>
    public static void GetHomeTownById(Range range, string param)
    {
        foreach (Range r in range)
        {
            if (r.Value2 != null)
            {
                string txt = r.Value2.ToString() ?? string.Empty;

                if (txt.Length >= 6)
                {
                    StringBuilder sb = new StringBuilder();

                    string id = txt.Substring(0, 6);

                    if (IdCityCode.TryGetValue(id.Substring(0, 2) + "0000", out string? value))
                    {
                        sb.Append(value);
                    }

                    if (IdCityCode.TryGetValue(id.Substring(0, 4) + "00", out value))
                    {
                        sb.Append(value);
                    }

                    if (IdCityCode.TryGetValue(id, out value))
                    {
                        sb.Append(value);

                        if (sb.Length > 0)
                        {
                            r.Value2 = sb.ToString();
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Reads the 17th character, at index 16. If it is a digit, an even digit writes the first
    /// label of the ternary and an odd digit the second. A non-digit there, or a value shorter than
    /// 17 characters, leaves the cell unchanged.
    /// </summary>
    public static void GetSexById(Range range, string param)
    {
        foreach (Range r in range)
        {
            if (r.Value2 != null)
            {
                string txt = r.Value2.ToString();

                if (txt.Length >= 17)
                {
                    if (int.TryParse(txt.Substring(16, 1), out int res))
                    {
                        res %= 2;
                        r.Value2 = (res == 0 ? "女" : "男");
                    }
                }
            }
        }
    }

    /// <summary>
    /// Takes the eight characters from index 6 and inserts a dash at 6 and then at 4, so "YYYYMMDD"
    /// becomes "YYYY-MM-DD". Inserting at 6 first keeps index 4 pointing at the right place.
    /// TryParse uses the current culture, and an invalid date leaves the cell unchanged. The result
    /// is written as formatted text, not as an Excel date.
    /// </summary>
    public static void GetBirthdayById(Range range, string param)
    {
        foreach (Range r in range)
        {
            if (r.Value2 != null)
            {
                string txt = r.Value2.ToString();

                if (txt.Length >= 18)
                {
                    if (DateTime.TryParse(txt.Substring(6, 8).Insert(6, "-").Insert(4, "-"), out DateTime birthday))
                    {
                        r.Value2 = birthday.ToString("yyyy年MM月dd日");
                    }
                }
            }
        }
    }

    /// <summary>
    /// Parses the birth date in the same way as GetBirthdayById and writes the age in whole years
    /// as a number.
    /// </summary>
    public static void GetAgeById(Range range, string param)
    {
        foreach (Range r in range)
        {
            if (r.Value2 != null)
            {
                string txt = r.Value2.ToString();

                if (txt.Length >= 18)
                {
                    if (DateTime.TryParse(txt.Substring(6, 8).Insert(6, "-").Insert(4, "-"), out DateTime birthday))
                    {
                        DateTime now = DateTime.Now.Date;
                        int age = now.Year - birthday.Year;

                        // The year difference is one too high when this year's birthday hasn't
                        // come yet. Shifting today back by that many years and finding the
                        // birthday still later detects this case.
                        if (birthday > now.AddYears(-age))
                        {
                            age--;
                        }

                        r.Value2 = age;
                    }
                }
            }
        }
    }

    /// <summary>
    /// The checks run in order, and the first one that fails writes its message and moves on to the
    /// next cell. The length must be 18, the first six characters must be a key of IdCityCode, and
    /// characters 7 to 14 must parse as a date. Last, the 18th character must equal
    /// GetIdValidationCode exactly, so a lowercase final letter fails. In every case the ID is
    /// replaced by the result text, and any other length writes a message showing that length.
    /// </summary>
    public static void CheckId(Range range, string param)
    {
        foreach (Range r in range)
        {
            if (r.Value2 != null)
            {
                string txt = r.Value2.ToString() ?? string.Empty;

                if (txt.Length == 18)
                {
                    if (!IdCityCode.ContainsKey(txt.Left(6)))
                    {
                        r.Value2 = "地区码不存在！";
                        continue;
                    }


                    if (!DateTime.TryParse(txt.Substring(6, 8).Insert(6, "-").Insert(4, "-"), out DateTime birthday))
                    {
                        r.Value2 = "出生日期错误！";
                        continue;
                    }

                    if (GetIdValidationCode(txt) == txt[17].ToString())
                    {
                        r.Value2 = "正确";
                    }
                    else
                    {
                        r.Value2 = "校验码不一致。";
                    }
                }
                else
                {
                    r.Value2 = $"位数错误({txt.Length})";
                }
            }
        }
    }

    /// <summary>
    /// Multiplies each of the first 17 characters by its weight in w, adds the products, and
    /// indexes idc by the sum modulo 11. For example, a remainder of 0 gives "1" and a remainder of
    /// 2 gives "X". Returns empty when the input is shorter than 17 characters or holds a non-digit
    /// among them. Characters from index 17 on are ignored, so a full 18-character ID can be passed
    /// in.
    /// </summary>
    public static string GetIdValidationCode(string id)
    {
        int[] w = { 7, 9, 10, 5, 8, 4, 2, 1, 6, 3, 7, 9, 10, 5, 8, 4, 2 };
        string[] idc = { "1", "0", "X", "9", "8", "7", "6", "5", "4", "3", "2" };

        if (id.Length >= 17)
        {
            int sum = 0;

            for (int i = 0; i < 17; i++)
            {
                if (int.TryParse(id[i].ToString(), out int t))
                {
                    sum += t * w[i];
                }
                else
                {
                    return string.Empty;
                }
            }

            int m = sum % 11;
            return idc[m];
        }

        return string.Empty;
    }

    /// <summary>
    /// Inserts "19" at index 6 to widen a 15-character value to 17 characters, then appends the
    /// check character. If the value contains a non-digit, the check is empty and the result keeps
    /// only 17 characters.
    /// </summary>
    public static void MigrationIdFrom15To18(Range range, string param)
    {
        foreach (Range r in range)
        {
            if (r.Value2 != null)
            {
                string txt = r.Value2.ToString() ?? string.Empty;

                if (txt.Length == 15)
                {
                    string id = txt.Insert(6, "19");
                    id += GetIdValidationCode(id);
                    r.Value2 = id;
                }
            }
        }
    }

    /// <summary>
    /// Overwrites every cell, empty or not. Each value is "1", then a digit from 3 to 8 (the upper
    /// bound of Next is exclusive), then nine digits zero-padded from a value below 999999999,
    /// giving 11 characters in all.
    /// </summary>
    public static void FillRandomMobileNo(Range range, string param)
    {
        Random rand = new Random();

        foreach (Range r in range)
        {
            StringBuilder sb = new StringBuilder("1");
            sb.Append(rand.Next(3, 9)); //设置手机第二位数

            string mobileNo = rand.Next(100000, 999999999).ToString().PadLeft(9, '0');
            sb.Append(mobileNo);

            r.Value2 = sb.ToString();
        }
    }

    /// <summary>
    /// Built on the first read of Value from the IdCityCode keys that don't end in "00". Reading it
    /// therefore also forces the table file to load.
    /// </summary>
    public static Lazy<List<KeyValuePair<string, string>>> IdCountyCode = new Lazy<List<KeyValuePair<string, string>>>(() =>
    {
        return IdCityCode.Where(x => !x.Key.EndsWith("00", StringComparison.OrdinalIgnoreCase)).ToList();
    });

    /// <summary>
    /// Each cell gets a random IdCountyCode key, then a valid birth date whose year is 11 to 50
    /// years before the current one. A three-digit sequence from 001 to 998 follows, and then the
    /// check character computed over everything before it. With six-character keys, the result has
    /// 18 characters. An empty IdCountyCode makes the indexer throw.
    /// </summary>
    public static void FillRandomIdNo(Range range, string param)
    {
        Random rand = new Random();
        DateTime now = DateTime.Now.Date;

        foreach (Range r in range)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(IdCountyCode.Value[rand.Next(0, IdCountyCode.Value.Count)].Key);

            int year = rand.Next(now.Year - 50, now.Year - 10);
            int month = rand.Next(1, 13);
            // The day's upper bound comes from DaysInMonth, so February or a 30-day month never
            // yields an invalid date.
            var d = new DateTime(year, month, rand.Next(1, DateTime.DaysInMonth(year, month) + 1));
            sb.Append(d.ToString("yyyyMMdd"));

            sb.Append(rand.Next(1, 999).ToString().PadLeft(3, '0'));

            sb.Append(GetIdValidationCode(sb.ToString()));

            r.Value2 = sb.ToString();
        }
    }

    /// <summary>
    /// Reads names, one per line with blank lines dropped, from a resource embedded in the assembly
    /// that defines HtbGlobalData. The method returns silently if the assembly or the resource is
    /// missing. Each chosen name is removed from the list, so no name repeats within one call. At
    /// most 50 cells are filled: the 51st gets a limit message, the loop stops, and later cells
    /// keep their values.
    /// </summary>
    public static void FillRandomPeopleName(Range range, string param)
    {
        var assembly = System.Reflection.Assembly.GetAssembly(typeof(HtbGlobalData));

        if (assembly == null)
        {
            return;
        }

        using (var stream = assembly.GetManifestResourceStream("ZendaDex.Com.Datas.PeopleName"))
        {
            if (stream == null)
            {
                return;
            }

            using (StreamReader reader = new StreamReader(stream))
            {
                List<string> nameArr = reader.ReadToEnd().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries).ToList();
                Random rand = new Random();

                int i = 0;

                foreach (Range r in range)
                {
                    i++;

                    if (i > 50)
                    {
                        r.Value2 = "**一次最多生成50个姓名**";
                        break;
                    }

                    int index = rand.Next(0, nameArr.Count - 1);
                    r.Value2 = nameArr[index];
                    nameArr.RemoveAt(index);
                }
            }
        }
    }

    /// <summary>
    /// Before any cell is written, cells are grouped by row and each row's values are copied into a
    /// dictionary keyed by column, so later writes can't feed into the shuffle. Each row then takes
    /// a random remaining snapshot, and removing that snapshot afterwards makes the result a
    /// permutation of the rows. A cell whose column is absent from the chosen snapshot keeps its
    /// value.
    /// </summary>
    public static void RandomChangeRowOrder(Range range, string param)
    {
        List<Range> list = new List<Range>();

        foreach (Range r in range)
        {
            list.Add(r);
        }

        var gList = list.GroupBy(x => x.Row).ToList();

        List<Dictionary<int, object?>> valueList = new List<Dictionary<int, object?>>();

        foreach (var grp in gList)
        {
            Dictionary<int, object?> dic = new Dictionary<int, object?>();

            foreach (var item in grp)
            {
                dic.Add(item.Column, item.Value);
            }

            valueList.Add(dic);
        }

        Random random = new Random();

        foreach (var grp in gList)
        {
            int idx = random.Next(0, int.MaxValue); //随机获取索引
            idx = idx % valueList.Count;

            Dictionary<int, object?> dic = valueList[idx];

            foreach (var item in grp)
            {
                if (dic.TryGetValue(item.Column, out object? v))
                {
                    item.Value = v;
                }
            }

            valueList.RemoveAt(idx);
        }
    }

    /// <summary>
    /// Works like RandomChangeRowOrder with Row and Column swapped: whole columns are permuted, and
    /// each snapshot is keyed by row.
    /// </summary>
    public static void RandomChangeColumnOrder(Range range, string param)
    {
        List<Range> list = new List<Range>();

        foreach (Range r in range)
        {
            list.Add(r);
        }

        var gList = list.GroupBy(x => x.Column).ToList();

        List<Dictionary<int, object?>> valueList = new List<Dictionary<int, object?>>();

        foreach (var grp in gList)
        {
            Dictionary<int, object?> dic = new Dictionary<int, object?>();

            foreach (var item in grp)
            {
                dic.Add(item.Row, item.Value);
            }

            valueList.Add(dic);
        }

        Random random = new Random();

        foreach (var grp in gList)
        {
            int idx = random.Next(0, int.MaxValue); //随机获取索引
            idx = idx % valueList.Count;

            Dictionary<int, object?> dic = valueList[idx];

            foreach (var item in grp)
            {
                if (dic.TryGetValue(item.Row, out object? v))
                {
                    item.Value = v;
                }
            }

            valueList.RemoveAt(idx);
        }
    }

    /// <summary>
    /// Copies every value first. Each cell then takes a random remaining value that is removed
    /// after use, so the range ends up holding a permutation of its original values.
    /// </summary>
    public static void RandomChangeCellOrder(Range range, string param)
    {
        List<object?> values = new List<object?>();

        foreach (Range r in range)
        {
            values.Add(r.Value);
        }

        Random random = new Random();

        foreach (Range r in range)
        {
            int idx = random.Next(0, int.MaxValue); //随机获取索引
            idx = idx % values.Count;
            r.Value = values[idx];

            values.RemoveAt(idx);
        }
    }
}
