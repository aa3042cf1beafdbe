using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Xunit;

namespace LDS3000RC.Tests
{
    public class TextTests
    {
        /// <summary>
        /// The program's source folder: walks up to the folder holding src/LDS3000RC.csproj, from
        /// the test assembly or else (an --artifacts-path outside the tree) from this source file.
        /// </summary>
        static string SourceDir([CallerFilePath] string here = "")
        {
            foreach (string start in new[] { Path.GetDirectoryName(typeof(TextTests).Assembly.Location), Path.GetDirectoryName(here) })
            {
                for (DirectoryInfo d = new DirectoryInfo(start); d != null; d = d.Parent)
                    if (File.Exists(Path.Combine(d.FullName, "src", "LDS3000RC.csproj")))
                        return Path.Combine(d.FullName, "src");
            }
            throw new DirectoryNotFoundException("src/LDS3000RC.csproj");
        }

        /// <summary>Every literal key the code asks StringRes for (StringRes.Get("...")) has a text: no "?key?" and no "???".</summary>
        [Fact]
        public void EveryLiteralKeyOfTheCodeHasAText()
        {
            Regex literal = new Regex("StringRes\\.Get\\(\\s*\"([^\"]*)\"\\s*\\)");
            string[] keys = Directory.GetFiles(SourceDir(), "*.cs")
                .SelectMany(f => literal.Matches(File.ReadAllText(f)).Cast<Match>().Select(m => m.Groups[1].Value))
                .Distinct().OrderBy(k => k).ToArray();
            Assert.True(keys.Length > 100);
            string[] missing = keys.Where(k => StringRes.Get(k) == "?" + k + "?" || StringRes.Get(k) == "???").ToArray();
            Assert.Empty(missing);
        }
    }
}
