/*
 * Checks Sherlog170.ParseLine, which turns one tab-separated export line into a
 * Sherlog170Measurement or gives null. A header line, or a hold field without a number, gives
 * null; Id, hold, hatch and RMS are read from fixed fields, amplification, sensor and comment fall
 * back to "0", 0 and "" when missing, and the type text maps to a measurement type.
 */
using System;
using SherlogLite.Common;
using Xunit;

namespace SherlogLite.Tests
{
    public class Sherlog170Tests
    {
        [Fact]
        public void LineOfAnotherFormGivesNull()
        {
            Assert.Null(Sherlog170.ParseLine("Sherlog data export"));
            Assert.Null(Sherlog170.ParseLine("1\thold x\thatch 2\tLEAK\t45.5\tdBuV\tMon Jan 15, 2024\t10:30\t"));
        }

        [Fact]
        public void ReadsNumbersAmplificationSensorAndCommentWithTheirDefaults()
        {
            Sherlog170Measurement full = Sherlog170.ParseLine("12\thold 3\thatch 4\tDRAIN VALV\t-45.5\tdBuV\tA=30\tMon Jan 15, 2024\t10:30\tserial number sensor 7\tNear the corner");
            Assert.Equal(new object[] { 12, 3, 4, "-45.5", "30", 7, "Near the corner", new DateTime(2024, 1, 15, 10, 30, 0) },
                new object[] { full.Id, full.Hold, full.Hatch, full.RMS, full.Amplification, full.SensorNr, full.Comment, full.Timestamp });

            // Leading spaces before the Id are accepted, and RMS stays the text "38", not
            // reformatted.
            Sherlog170Measurement bare = Sherlog170.ParseLine("  2\thold 1\thatch 2\tLEAK\t38\tdBuV\tMon Jan 15, 2024\t10:32\t____________");
            Assert.Equal(new object[] { 2, "38", "0", 0, "" }, new object[] { bare.Id, bare.RMS, bare.Amplification, bare.SensorNr, bare.Comment });
        }

        [Theory]
        [InlineData("DRAIN VALV", MeasurementType.MeasurementTypes.DrainValve)]
        [InlineData("O.H. VALUE", MeasurementType.MeasurementTypes.OpenhatchIN)]
        [InlineData("LEAK", MeasurementType.MeasurementTypes.Leak)]
        public void TypeTextGivesTheType(string text, MeasurementType.MeasurementTypes type)
        {
            Assert.Equal(type, Sherlog170.ParseLine("1\thold 1\thatch 1\t" + text + "\t40.0\tdBuV\tMon Jan 15, 2024\t10:30\tok").Type);
        }
    }
}
