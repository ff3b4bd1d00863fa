/*
 * Unit tests for the shared core utilities: file move, copy, delete and list; size formatting and
 * units; wildcard matching; paging; claims round-trips; number bases; week ranges; hashing; random
 * codes and passwords; audit fields; constant lists; service registration; and copying. xUnit
 * creates a new instance for each test. The constructor gives that instance its own temporary
 * directory, and Dispose deletes it with everything inside, so file tests never see each other's
 * output.
 */
using System.Security.Claims;
using Fenratra.Core.Models;
using Fenratra.Core.Service;
using Fenratra.Core.Utils;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Toolbox.Tests;

public class CoreTests : IDisposable
{
    private readonly string _dir = Path.Combine(Path.GetTempPath(), "core-" + Guid.NewGuid().ToString("N"));

    public CoreTests() => Directory.CreateDirectory(_dir);

    public void Dispose() => Directory.Delete(_dir, true);

    /// <summary>
    /// Creates any missing parent folders first, so nested relative paths such as "a/report.txt"
    /// work, then returns the full path for use as a source file.
    /// </summary>
    private string MakeFile(string relativePath, string text = "x")
    {
        var path = Path.Combine(_dir, relativePath);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, text);
        return path;
    }

    [Fact]
    public void FileUtilsMoveCopyDeleteAndList()
    {
        var target = Path.Combine(_dir, "target");
        // Three files with the same name go into one target folder. The assertion expects the
        // third to be stored as report_2.txt instead of overwriting the earlier ones.
        FileUtils.Move(MakeFile("a/report.txt", "1"), target, "report.txt");
        FileUtils.Move(MakeFile("b/report.txt", "2"), target, "report.txt");
        FileUtils.Move(MakeFile("c/report.txt", "3"), target, "report.txt");
        Assert.Equal("3", File.ReadAllText(Path.Combine(target, "report_2.txt")));

        var copy = Path.Combine(_dir, "copy");
        // Copy receives the base directory and a file list, and the file's path relative to _dir
        // (tree/sub/x.txt) is rebuilt under the copy folder.
        FileUtils.Copy(_dir, copy, new[] { MakeFile("tree/sub/x.txt") });
        Assert.True(File.Exists(Path.Combine(copy, "tree", "sub", "x.txt")));

        Directory.CreateDirectory(Path.Combine(_dir, "empty", "deeper"));
        // A folder that holds only an empty subfolder is expected to disappear entirely.
        FileUtils.DeleteEmptyDir(Path.Combine(_dir, "empty"));
        Assert.False(Directory.Exists(Path.Combine(_dir, "empty")));

        Assert.Equal(3, FileUtils.GetFiles(target, "*.txt", false).Count());
        // Five files are found recursively: three in target, plus tree/sub/x.txt and its copy. The
        // moved sources under a, b and c no longer exist.
        Assert.Equal(5, FileUtils.GetFiles(_dir, "*.txt", true).Count());
    }

    [Fact]
    public void FileSizeDisplayAndUnits()
    {
        // 1.5.ToString() builds the expected text with the current culture's decimal separator.
        // 1536 bytes / 1024 = 1.5 KB with one decimal place.
        Assert.Equal(1.5.ToString() + " KB", new FileSize(1536).ToDisplaySize(1));
        Assert.Equal("500 B", FileUtils.ConvertToFileDisplaySize(500));
        Assert.Equal(1.5.ToString() + " KB", FileUtils.ConvertToFileDisplaySize(1536, 1));
        Assert.Equal(1024, FileSize.ConvertUnit(1, FileSizeUnit.MB, FileSizeUnit.KB));
        Assert.Same(FileSizeUnit.GB, FileSizeUnit.GetByName("GB"));
        // Unit lookup by name is case-sensitive, so "kb" finds nothing.
        Assert.Null(FileSizeUnit.GetByName("kb"));
    }

    [Fact]
    public void WildcardMatch()
    {
        // Matching ignores case, and "?" stands for exactly one character. With addBeginEnd false
        // the pattern may match inside the text, so "b?" finds "bc" in "abc".
        Assert.True(StringUtils.IsMatchWildcard("*.TXT", "a.txt"));
        Assert.False(StringUtils.IsMatchWildcard("?.txt", "ab.txt"));
        Assert.True(StringUtils.IsMatchWildcard("b?", "abc", addBeginEnd: false));
    }

    [Fact]
    public void PaginationAndPaging()
    {
        // Read as page size 3 over 10 records, this gives 4 pages. Page 4 is the last, follows
        // page 3, and starts at record (4-1)*3+1 = 10.
        var info = new PaginationInfo(3, 10) { CurrentPageNo = 4 };
        Assert.Equal(4, info.TotalPageCount);
        Assert.True(info.IsLastPage);
        Assert.Equal(3, info.PrevPageNo);
        Assert.Equal(10, info.StartRecordNo);

        // Page 3 of size 10 over 1..25 holds records 21 to 25, and no further page exists.
        var page = Paging<int>.GetPage(Enumerable.Range(1, 25), 10, 3);
        Assert.Equal(new[] { 21, 22, 23, 24, 25 }, page);
        Assert.Equal(21, page.StartRecordNo);
        Assert.False(page.HasNextPage);
    }

    [Fact]
    public void UserInfoClaimsRoundTrip()
    {
        // The user goes out as a claims identity and comes back through Parse. An Email that was
        // never set returns as "" rather than null, role checks are case-sensitive, and a
        // principal without an identity parses to null.
        var user = new UserInfo { AccountId = "A1", Name = "张三", Roles = new() { "Admin", "User" } };
        var parsed = UserInfo.Parse<UserInfo>(new ClaimsPrincipal(user.ToClaimsIdentity()));
        Assert.Equal("A1", parsed.AccountId);
        Assert.Equal("张三", parsed.Name);
        Assert.Equal("", parsed.Email);
        Assert.True(parsed.HasRole("Admin"));
        Assert.False(parsed.HasRole("admin"));
        Assert.Null(UserInfo.Parse<UserInfo>(new ClaimsPrincipal()));
    }

    [Fact]
    public void CustomNumberBothWays()
    {
        // "10" for 34 and "11" for 35 mean the default alphabet has 34 digits. Create("01") gives
        // a binary alphabet, so 5 becomes "101".
        Assert.Equal("10", CustomNumber.Default.Parse(34));
        Assert.Equal(35, CustomNumber.Default.ToLong("11"));
        Assert.Equal("101", CustomNumber.Create("01").Parse(5));
    }

    [Fact]
    public void WeekRangeMondayToSunday()
    {
        // An afternoon on a Sunday belongs to the week that ends that same day. The range starts
        // on the Monday six days earlier, and both ends fall at midnight.
        var (from, to) = DateTimeUtils.GetWeekRange(new DateTime(2026, 12, 13, 15, 0, 0));
        Assert.Equal(new DateTime(2026, 12, 7), from);
        Assert.Equal(new DateTime(2026, 12, 13), to);
    }

    [Fact]
    public void Sha256Hex()
    {
        // The digest comes back as uppercase hex. Empty input yields empty text rather than a
        // digest.
        Assert.Equal("BA7816BF8F01CFEA414140DE5DAE2223B00361A396177A9CB410FF61F20015AD", "abc".Sha256());
        Assert.Equal("", "".Sha256());
    }

    [Fact]
    public void CodesAndPasswords()
    {
        // Random(3) gives a three-digit number from 100 to 999. A one-time code has a 3-character
        // key and a 4-character code, and ToString joins them with a hyphen.
        Assert.InRange(CodeUtils.Random(3), 100, 999);
        var code = CodeUtils.OnetimeCode();
        Assert.Equal((3, 4), (code.Key.Length, code.Code.Length));
        Assert.Equal($"{code.Key}-{code.Code}", code.ToString());

        var passwords = Enumerable.Range(0, 5).Select(_ => PasswordUtils.GeneratePassword(12)).ToList();
        Assert.All(passwords, p => Assert.Equal(12, p.Length));
        // The test only requires more than one distinct value among five passwords, so it checks
        // randomness without demanding that every password differ.
        Assert.True(passwords.Distinct().Count() > 1);
    }

    [Fact]
    public void ShortGuidIsAlwaysFourGroupsJoinedWithTheSeparator()
    {
        // 约 16 次中有一次不足 16 位十六进制数
        Assert.All(Enumerable.Range(0, 200).Select(_ => GuidUtils.NewShortString("_")),
            s => Assert.Matches("^[0-9a-f]{4}_[0-9a-f]{4}_[0-9a-f]{4}_[0-9a-f]{4}$", s));
    }

    [Fact]
    public void SetCommonAuditFields()
    {
        // An insert sets DeleteFlag to "N", gives equal create and update times, and records the
        // creator. A later delete sets "Y" and the updating user but leaves CreateUser untouched.
        var user = new UserInfo { AccountId = "A1" };
        var entity = new BaseEntity();
        EntityUtils.SetCommon(entity, user, UpdateType.Insert);
        Assert.Equal("N", entity.DeleteFlag);
        Assert.Equal(entity.CreateDateTime, entity.UpdatedDateTime);
        Assert.Equal("A1", entity.CreateUser);

        EntityUtils.SetCommon(entity, new UserInfo { AccountId = "B2" }, UpdateType.Delete);
        Assert.Equal("Y", entity.DeleteFlag);
        Assert.Equal("B2", entity.UpdateUser);
        Assert.Equal("A1", entity.CreateUser);
    }

    /// <summary>
    /// The static LabelValuePair fields are the entries GetAll returns. Labels that are not
    /// supplied read back as empty strings.
    /// </summary>
    public class Colors : ConstBase<Colors, int>
    {
        public static readonly LabelValuePair<int> Red = new(1, "红", "Red");
        public static readonly LabelValuePair<int> Blue = new(2, "蓝");
    }

    [Fact]
    public void ConstOptionsAndLabels()
    {
        Assert.Equal(2, Colors.GetAll().Count);
        Assert.Equal("Red", Colors.GetByValue(1).Label2);
        Assert.Equal("", Colors.GetByValue(2).Label3);
        // A value with no matching entry gives null.
        Assert.Null(Colors.GetByValue(3));
    }

    public class SampleService : FenratraBaseService { }

    [Fact]
    public void ServicesRegisteredAsSingletons()
    {
        var services = new ServiceCollection();
        // The test expects SampleService, a FenratraBaseService declared in this class, to be
        // found from the CoreTests type argument and registered once, so both lookups return the
        // same instance.
        services.AddAllServicesSingleton<CoreTests>();
        var provider = services.BuildServiceProvider();
        Assert.Same(provider.GetService<SampleService>(), provider.GetService<SampleService>());
        Assert.NotNull(provider.GetService<SampleService>());
    }

    [Fact]
    public void AppSettingsConnectionString()
    {
        Assert.Equal("toolbox.db", AppSettingsUtils.DefaultConnectionString);
    }

    [Fact]
    public void DeepCopyAndChartData()
    {
        // DeepCopy returns a new object carrying the same value. ToEChartsStringData wraps each
        // item in single quotes and joins them with commas.
        var pair = new StringKeyValuePair("k", "v");
        var copy = pair.DeepCopy();
        Assert.NotSame(pair, copy);
        Assert.Equal("v", copy.Value);
        Assert.Equal("'a','b'", new[] { "a", "b" }.ToEChartsStringData());
    }
}
