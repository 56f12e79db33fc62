/*
 * One survey reading: where it was taken (X, Y, and the hold, hatch, door and window numbers with
 * their sub-numbers), the sensor settings and values, the marker kind and a comment. MaxRms, Rms,
 * Amplification, DoorNr and WindowNr are strings, while their sub-numbers are integers.
 */
namespace SherlogLite.Common.Interfaces
{
    public interface IMeasurement
    {
        int Id { get; set; }
        int SurveyId { get; set; }
        double X { get; set; }
        double Y { get; set; }
        int HoldNr { get; set; }
        int HatchNr { get; set; }
        int SubHatchNr { get; set; }
        string DoorNr { get; set; }
        int SubDoorNr { get; set; }
        string WindowNr { get; set; }
        int SubWindowNr { get; set; }
        string MaxRms { get; set; }
        string Rms { get; set; }
        string Amplification { get; set; }
        int Filter { get; set; }
        int Mixer { get; set; }
        int SensorNr { get; set; }
        int Spare1 { get; set; }
        int Spare2 { get; set; }
        MeasurementType.MeasurementTypes Type { get; set; }
        string Comment { get; set; }
    }
}
