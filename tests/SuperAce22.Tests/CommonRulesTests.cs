/*
 * Unit tests pin the common helpers to worked values: volume conversions, rounding, plot factor
 * parsing, file names and name checks. Each fact stands alone, with no database or shared state.
 */
using Common;
using Xunit;
using static Common.ParseCore;

namespace SuperAce22.Tests
{
    public class CommonRulesTests
    {
        [Fact]
        public void VolumesConvertToThousandsAndHundreds()
        {
            // Board feet go to thousands and cubic feet to hundreds: 12500 gives 12.5 and 250
            // gives 2.5.
            float? bdft = 12500f, cuft = 250f;
            Assert.Equal(12.5f, bdft.Cvt2Mbf());
            Assert.Equal(2.5f, cuft.Cvt2Ccf());
            Assert.Equal(0.1, ComputeCore.ComputePlotAcres(37.24).Value, 3);
        }

        [Fact]
        public void RoundingKeepsTheScaledPrecisionAndRoundsUpFractions()
        {
            float? f = 1.236f, whole = 2f, part = 2.1f;
            // Round(100) keeps hundredths; RoundUp lifts any fraction to the next whole number but
            // leaves 2 as 2.
            Assert.Equal(1.24f, f.Round(100), 3);
            Assert.Equal(2, whole.RoundUp());
            Assert.Equal(3, part.RoundUp());
            Assert.Equal(-2, ComputeCore.Round(-2.5f));
            Assert.Equal(-2f, (-1.5f).Floor());
        }

        [Fact]
        public void PlotFactorsParseByLetterOrNumber()
        {
            Assert.Equal(PfType.Basal, parsePfType("B20"));
            Assert.Equal(PfType.StandAlone100, parsePfType("0"));
            Assert.Equal(PfType.BasalNumeric, parsePfType("7.5"));
            Assert.Equal(20f, parsePfValue(PfType.BasalNumeric, "20", null));
            Assert.Equal(3f, parsePfValue(PfType.VariableRadius, "VC", null));

            var errors = new Errors();
            // An unreadable code returns null and adds one entry to the given error list.
            Assert.Null(parsePfType("?x", errors, "PF"));
            Assert.Equal(1, errors.Count);
        }

        [Fact]
        public void AFileNameLosesOnlyItsExtension()
        {
            Assert.Equal("stand", Helper.parseFilename("stand"));
            // Only the last extension goes, so a dotted name keeps its inner dot.
            Assert.Equal("stand.v2", Helper.parseFilename(System.IO.Path.Combine("exports", "stand.v2.csv")));
        }

        [Fact]
        public void AlphaNumericNamesRejectOtherCharacters()
        {
            // A space passes, an underscore fails, and empty input reports a required field.
            Assert.Null(Valids.isValidAlphaNumeric("Unit 12"));
            Assert.Equal("Invalid character was entered", Valids.isValidAlphaNumeric("Unit_12"));
            Assert.Equal("Field is required", Valids.isValidAlphaNumeric(""));
            Assert.True(Valids.isFirstCharNumeric(".5"));
            Assert.False(Valids.isFirstCharNumeric("-1"));
        }
    }
}
