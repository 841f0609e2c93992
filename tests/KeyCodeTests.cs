/*
 * Tests KeyCode parsing: 25 characters in five groups of five, joined by nothing, dashes or
 * spaces, with letter case kept. It also checks the refusal of wrong group counts, mixed
 * separators, leading spaces, punctuation and empty input, the masking of the outer groups, the
 * indexer, and null input.
 */
using System;
using NetSpot.Activation;
using Xunit;

namespace NetSpot.Tests
{
	public class KeyCodeTests
	{
		[Theory]
		[InlineData("ABCDE12345abcde67890FGHIJ")]
		[InlineData("ABCDE-12345-abcde-67890-FGHIJ")]
		[InlineData("ABCDE 12345 abcde 67890 FGHIJ")]
		public void AcceptsFiveGroupsOfFiveJoinedByNothingDashOrSpace(string key)
		{
			var code = new KeyCode(key);
			// ToString joins the five groups with dashes.
			Assert.Equal(5, code.ToString().Split('-').Length);
			// Comparing after stripping the separators shows the characters and their case come
			// through unchanged.
			Assert.Equal(key.Replace("-", "").Replace(" ", ""), code.GetKeyCode(false, ' ').Replace(" ", ""));
		}

		[Theory]
		[InlineData("ABCDE-12345-abcde-67890")]
		[InlineData("ABCDE-12345 abcde-67890-FGHIJ")]
		[InlineData(" ABCDE-12345-abcde-67890-FGHIJ")]
		[InlineData("ABCDE-12345-abcde-67890-FGHI!")]
		[InlineData("")]
		public void RefusesOtherFormats(string key)
		{
			Assert.Throws<FormatException>(() => new KeyCode(key));
		}

		[Fact]
		public void MasksOuterGroupsAndRefusesNull()
		{
			var code = new KeyCode("AAAAA-BBBBB-CCCCC-DDDDD-EEEEE");
			// Masking replaces the first and last groups with X and leaves the middle three.
			Assert.Equal("XXXXX-BBBBB-CCCCC-DDDDD-XXXXX", code.GetKeyCode(true));
			Assert.Equal("AAAAA", code[0]);
			// Valid indexes are 0 to 4.
			Assert.Throws<IndexOutOfRangeException>(() => code[5]);
			Assert.Throws<ArgumentNullException>(() => new KeyCode(null));
		}
	}
}
