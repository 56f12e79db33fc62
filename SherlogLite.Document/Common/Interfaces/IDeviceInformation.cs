/*
 * Describes a measuring device through settable properties: Id, Firmware, Fpga and Kernel numbers,
 * EquipmentNr, PcbNr and PcbId, and the calibration, calibrated-till and creation dates.
 */
using System;

namespace SherlogLite.Common.Interfaces
{
    public interface IDeviceInformation
    {
        int Id { get; set; }
        int Firmware { get; set; }
        int Fpga { get; set; }
        int Kernel { get; set; }
        string EquipmentNr { get; set; }
        int PcbNr { get; set; }
        int PcbId { get; set; }
        int Spare { get; set; }
        DateTime CalibrationDate { get; set; }
        DateTime CalibratedTillDate { get; set; }
        DateTime CreationDate { get; set; }
    }
}
