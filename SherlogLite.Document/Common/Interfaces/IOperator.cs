/*
 * An operator record: name, certificate number, an expiry date held as a string, a timestamp and
 * an integer Active flag.
 */
using System;

namespace SherlogLite.Common.Interfaces
{
    public interface IOperator
    {
        int Id { get; set; }
        string Name { get; set; }
        string CertificateNr { get; set; }
        string ExpireDate { get; set; }
        int Spare1 { get; set; }
        int Spare2 { get; set; }
        DateTime Datetime { get; set; }
        int Active { get; set; }
    }
}
