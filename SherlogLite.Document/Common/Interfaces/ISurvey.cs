/*
 * Ties a survey's UID and Imo to an operator through OperatorId, with integer functional-test
 * begin and end values.
 */
namespace SherlogLite.Common.Interfaces
{
    public interface ISurvey
    {
        int Id { get; set; }
        string UID { get; set; }
        string Imo { get; set; }
        int OperatorId { get; set; }
        int FunctionalTestBegin { get; set; }
        int FunctionalTestEnd { get; set; }
        int Spare1 { get; set; }
        int Spare2 { get; set; }
    }
}
