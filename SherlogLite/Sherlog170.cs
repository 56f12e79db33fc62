/*
 * Turns one line of measurement text into a Sherlog170Measurement, or null when the line doesn't
 * fit the expected layout. A full regular expression checks the shape and supplies the date, time
 * and comment. Numbers are taken separately by splitting the line on non-numeric text, so their
 * positions matter. The type label is then mapped onto a MeasurementTypes value.
 */
using SherlogLite.Common;
using SherlogLite.Controls;
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace SherlogLite
{
    /// <summary>
    /// A plain data holder that ParseLine fills; Hold and Hatch are stored here but don't exist on
    /// BaseControl.
    /// </summary>
    public class Sherlog170Measurement
    {
        public int Id { get; set; }

        public int Hold { get; set; }

        public int Hatch { get; set; }

        public string TypeString { get; set; } 

        public MeasurementType.MeasurementTypes Type { get; set; }

        public string RMS { get; set; }

        public string Amplification { get; set; }

        public DateTime Timestamp { get; set; }

        public int SensorNr { get; set; }

        public string Comment { get; set; }
    }

    public static class Sherlog170
    {
        public static Sherlog170Measurement ParseLine(string line)
        {
            // Case-insensitive, in this order: optional leading space, number, "hold N", "hatch
            // N", a label of letters, dots and spaces, a signed value with an optional fraction, a
            // unit of "dB", any one character and "V", an optional "A=N", two three-letter words,
            // then a two-digit day, a comma and a four-digit year, an HH:MM time, an optional
            // "serial number sensor N", and the rest as the comment.
            Match m = Regex.Match(line, @"^(?<leadspace>\s+)?(?<measNum>\d+\s+)(?<holdNum>hold\s+\d+\s+)(?<hatchNum>hatch\s+\d+\s+)(?<measType>[. A-Z]+\s+)(?<measVal>-?\d+(?<measValDecimal>.\d+)?\s+)(?<measUnit>dB.V\s+)(?<amp>A=\d+\s+)?(?<measDate>((?<measDateWeekdayAndMonth>\w{3}\s+){2})\d{2},\s+\d{4}\s+)(?<measTime>\d{2}:\d{2}\s+)(?<sensorNum>serial\snumber\ssensor\s+\d+\s+)?(?<comment>.+)?$", RegexOptions.IgnoreCase);
            
            if (m.Success) //if it is really a match with our format
            {
                Sherlog170Measurement measurement = new Sherlog170Measurement(); //Measurement object
                int id; //Backup id
                DateTime timestamp; //Backup timestamp

                //Get only numbers from line, and remove dots and empty values
                string[] values = (Regex.Split(line, @"[^-0-9\.]+").Where(c => c != "." && c.Trim() != "")).ToArray();

                //Check we got minimum values
                if (values.Length >= 4)
                {
                    //Measure number
                    if (int.TryParse(values[0], out id))
                    {
                        // The split keeps runs of digits, minus signs and dots and drops lone "."
                        // tokens, such as those left by the "O.H." label. The first four tokens
                        // are therefore the number, hold, hatch and value. An unparsable token
                        // leaves the field at 0.
                        measurement.Id = id;
                    }

                    //Hold number
                    if (int.TryParse(values[1], out id))
                    {
                        measurement.Hold = id;
                    }

                    //Hatch number
                    if (int.TryParse(values[2], out id))
                    {
                        measurement.Hatch = id;
                    }

                    //Value of the meassurement
                    measurement.RMS = values[3].Trim();

                    // With "A=30" present, the amplification is the token right after the value
                    // (values[4] is "30"). Without it, values[4] would be part of the date, so "0"
                    // is stored instead.
                    if ((Regex.Match(line, @"\sA=[0-9]+\s", RegexOptions.IgnoreCase)).Success)
                    {
                        //Amplification value
                        measurement.Amplification = values[4].Trim();
                    }
                    else
                    {
                        measurement.Amplification = "0";
                    }

                    //Measure type
                    measurement.TypeString = Regex.Split(line, @"^(?<leadspace>\s+)?(?<measNum>\d+\s+)(?<holdNum>hold\s+\d+\s+)(?<hatchNum>hatch\s+\d+\s+)").Last().Split(new char[] { '\t' })[0].Trim();

                    //Measure timestamp
                    if (m.Groups["measDate"] != null)
                    {
                        // The date text and the HH:MM time are joined with a space and parsed with
                        // the current culture. If parsing fails, Timestamp stays at
                        // DateTime.MinValue.
                        string dateTime = m.Groups["measDate"].ToString().Trim();

                        if (m.Groups["measTime"] != null)
                        {
                            dateTime = dateTime + " " + m.Groups["measTime"].ToString().Trim(); //Append date string
                        }

                        if (DateTime.TryParse(dateTime, out timestamp))
                        {
                            measurement.Timestamp = timestamp;
                        }
                    }

                    //Sensor serial number
                    string[] sensorNum = Regex.Split(line, @"serial number sensor\s");
                    // This split is case-sensitive, unlike the main pattern. For "serial number
                    // sensor 1234 x", the tail "1234 x" splits into "1234" and "x", giving 1234.
                    // Something must follow the number for the length test to pass.
                    if (sensorNum.Length > 1)
                    {
                        string[] sensorSN = Regex.Split(sensorNum[1], @"\s+");

                        if (sensorSN.Length > 1)
                        {
                            //Sensor serial number
                            if (int.TryParse(sensorSN[0], out id))
                            {
                                measurement.SensorNr = id;
                            }
                        }
                    }

                    //Comment
                    if (m.Groups["comment"] != null)
                    {
                        // Everything after the time, or after the sensor part, ends up here.
                        measurement.Comment = m.Groups["comment"].ToString().Trim();
                    }
                }

                //Comment with only "_" maybe should be removed
                if (measurement.Comment == "____________")
                {
                    // A run of twelve underscores is treated as an empty comment. With fewer than
                    // four numeric tokens, Comment stays null.
                    measurement.Comment = "";
                }

                //Type value adaptation to our type id
                switch (measurement.TypeString)
                {
                    // TypeString is the text after the hatch part up to the first tab. A line
                    // separated only by spaces keeps the rest of the line and so falls to Leak, as
                    // do a null or any other label.
                    case "DRAIN VALV":
                        measurement.Type = MeasurementType.MeasurementTypes.DrainValve;
                        break;
                    case "O.H. VALUE":
                        measurement.Type = MeasurementType.MeasurementTypes.OpenhatchIN;
                        break;
                    default:
                        measurement.Type = MeasurementType.MeasurementTypes.Leak;
                        break;
                }

                return measurement; //Return data to caller
            }
            else
            {
                return null; //Failed Sherlog format match
            }
        }
    }
}
