/*
 * Places an emitter in a survey by its hold, hatch and sub-hatch numbers and X, Y coordinates.
 */
namespace SherlogLite.Common.Interfaces
{
    public interface IEmitter
    {
        int Id { get; set; }
        int SurveyId { get; set; }
        int HoldNr { get; set; }
        int HatchNr { get; set; }
        int SubHatchNr { get; set; }
        double X { get; set; }
        double Y { get; set; }
    }
}
