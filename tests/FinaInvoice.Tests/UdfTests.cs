/*
 * Runs the static Udf helpers on sample inputs, then checks that the archive folder path is built
 * under the year and that the folder exists on disk.
 */
using System.IO;
using Xunit;

namespace Altetro.Tests
{
	/// <summary>The helpers.</summary>
	public class UdfTests
	{
		[Fact]
		public void TextHelpersCutPickAndClean()
		{
			Assert.Equal("abc", Udf.MaxLength("abcdef", 3));
			Assert.Equal("ab", Udf.MaxLength("ab", 3));
			Assert.Equal("12", Udf.BetwenString("varchar(12)", "(", ")"));
			Assert.Equal("8", Udf.BetwenString("DOUBLE SIZE 8", "SIZE", null));
			Assert.Equal("", Udf.BetwenString("CHAR", "(", ")"));
			string between = null;
			// The call runs through Helpers.Message, which must return null here, and a ')' before
			// the '(' does not stop "c" from being found.
			Assert.Null(Helpers.Message(() => between = Udf.BetwenString("a) b(c)", "(", ")")));
			Assert.Equal("c", between);
			Assert.Equal("   ", Udf.Space(3));
			// Only the minus sign and the digits survive, so "-1.2a34" loses '.' and 'a' and
			// becomes "-1234".
			Assert.Equal("-1234", Udf.TextToIntString("-1.2a34"));
			Assert.Equal(1234L, Udf.ToInt64("1.234 kn"));
			Assert.Equal(0L, Udf.ToInt64("nema"));
			Assert.Equal("racun", Udf.GetFileName(@"C:\arhiva\2026\racun.xml"));
			Assert.Equal("racun", Udf.GetFileName(@"arhiva\racun"));
			Assert.Equal("R_1_2026__", Udf.ValidFilename("R/1:2026\t|"));
			Assert.Equal("_blank_", Udf.ValidFilename(""));
			Assert.Equal("R1.2026.xml", Udf.ValidFilename("R1.2026.xml"));
			Assert.Null(Udf.GetImageFromResx("logo"));
		}

		[Fact]
		public void ArchiveFolderIsMadeUnderTheYear()
		{
			string folder = Udf.GetArhivaDir("TEST", "2001");
			Assert.Equal(User.Earhiva + @"\2001\TEST\", folder);
			Assert.True(Directory.Exists(folder));
		}
	}
}
