/*
 * Defines the object tree of a saved survey document and the two ways it is written.
 * SurveyDocumentInfo is the root and holds PC, device and operator records and one Survey. The
 * Survey holds three trees: holds (hold, hatch, sub-hatch, then emitters and measurements), doors
 * (door, sub-door, then measurements) and windows (window, sub-window, then measurements). For
 * XmlSerializer, the public members and the XmlRoot and XmlElement attributes shape the output,
 * and ISerializable plays no part. For binary formatting, every class except Hold and OType
 * implements ISerializable: GetObjectData writes values under string keys, and a constructor
 * taking SerializationInfo reads them back by the same keys, so any key added, removed or renamed
 * must change in both places of its class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Runtime.Serialization;
using System.Security.Cryptography.X509Certificates;
using SherlogLite.Common;
using SherlogLite.Common.Interfaces;
using Dataweb.NShape;
using System.Drawing.Drawing2D;

namespace SherlogLite.Document
{
    /// <summary>
    /// Root element class for a serialized survey document.
    /// Contains PC, device and operator information and the survey with its holds, doors and windows.
    /// </summary>
    [Serializable]
    [XmlRoot("SurveyDocumentInfo")]
    public class SurveyDocumentInfo: ISerializable
    {
        /// <summary>PCInformation</summary>
        public PCInformation PCInformation { get; set; }

        /// <summary>DeviceInformation</summary>
        public DeviceInformation DeviceInformation { get; set; }

        /// <summary>Survey</summary>
        public Survey Survey { get; set; }

        /// <summary>Survey Operator</summary>
        public Operator Operator { get; set; }

        /// <summary>
        /// XmlSerializer and new-object code need this parameterless constructor; it leaves every
        /// part null.
        /// </summary>
        public SurveyDocumentInfo()
        {
        }
        /// <summary>
        /// Called by BinaryFormatter when reading; each key must match the name used in
        /// GetObjectData, or GetValue throws SerializationException.
        /// </summary>
        public SurveyDocumentInfo(SerializationInfo info, StreamingContext ctxt)
        {
            //Get the values from info and assign them to the appropriate properties
            PCInformation = (PCInformation)info.GetValue("PCInformation", typeof(PCInformation));
            // Each part is rebuilt by its own serialization constructor, so a key missing anywhere
            // inside the device, operator or survey data fails this whole read too.
            DeviceInformation = (DeviceInformation)info.GetValue("DeviceInformation", typeof(DeviceInformation));
            Operator = (Operator)info.GetValue("Operator", typeof(Operator));
            Survey = (Survey)info.GetValue("Survey", typeof(Survey));

        }
        /// <summary>
        /// Writes the four parts under fixed keys; renaming a key breaks reading of files written
        /// before the rename.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            // A part left null is stored as null and reads back as null, so a document with only
            // some parts filled round-trips in the same shape.
            info.AddValue("PCInformation", PCInformation);
            info.AddValue("DeviceInformation", DeviceInformation);
            info.AddValue("Operator", Operator);
            info.AddValue("Survey", Survey);
        }
    }

    /// <summary>
    /// <see cref="IPCInformation"/>
    /// </summary>
    [Serializable]
    public class PCInformation : ISerializable ,IPCInformation
    {
        #region IPCInformation Members

        /// <summary>
        /// All seven IPCInformation members are value types, so an unfilled instance writes zeros
        /// and DateTime.MinValue rather than nulls.
        /// </summary>
        public int Id { get; set; }
        public int SoftwareMajor { get; set; }
        public int SoftwareMinor { get; set; }
        public int SQLiteVersion { get; set; }
        public int Spare { get; set; }
        public int SerialNumber { get; set; }
        public DateTime DevDate { get; set; }

        #endregion

        /// <summary>
        /// XmlSerializer needs this: it creates the object empty and then sets each public property
        /// from its matching element.
        /// </summary>
        public PCInformation()
        {

        }
        /// <summary>
        /// Every key read here has to be written by GetObjectData, because GetValue throws when a
        /// key is missing.
        /// </summary>
        public PCInformation(SerializationInfo info, StreamingContext ctxt)
        {
            // Each cast unboxes the stored value; none of these keys can come back null, because
            // each was written from a value-type property.
            Id = (int)info.GetValue("Id", typeof(int));
            SoftwareMajor = (int)info.GetValue("SoftwareMajor", typeof(int));
            SoftwareMinor = (int)info.GetValue("SoftwareMinor", typeof(int));
            SQLiteVersion = (int)info.GetValue("SQLiteVersion", typeof(int));
            Spare = (int)info.GetValue("Spare", typeof(int));
            SerialNumber = (int)info.GetValue("SerialNumber", typeof(int));
            DevDate = (DateTime)info.GetValue("DevDate", typeof(DateTime));
        }
        /// <summary>
        /// Writes exactly the seven keys the constructor above reads; a new property must go into
        /// both methods, or it is lost in binary form while XmlSerializer still writes it.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("Id", Id);
            info.AddValue("SoftwareMajor", SoftwareMajor);
            info.AddValue("SoftwareMinor", SoftwareMinor);
            info.AddValue("SQLiteVersion", SQLiteVersion);
            info.AddValue("Spare", Spare);
            info.AddValue("SerialNumber", SerialNumber);
            info.AddValue("DevDate", DevDate);
        }
    }
    /// <summary>
    /// Binary form keeps only the keys written in GetObjectData; the constructor reads the same
    /// set.
    /// </summary>
    [Serializable]
    public class DeviceInformation : ISerializable, IDeviceInformation
    {
        #region IDeviceInformation members
        /// <summary>
        /// Everything in this region comes from IDeviceInformation; EquipmentNr is the only
        /// reference-type member here and may be stored as null.
        /// </summary>
        public int Id { get; set; }
        public int Firmware { get; set; }
        public int Fpga { get; set; }
        public int Kernel { get; set; }
        public string EquipmentNr { get; set; }
        public int PcbNr { get; set; }
        public int PcbId { get; set; }
        public int Spare { get; set; }
        public DateTime CalibrationDate { get; set; }
        public DateTime CalibratedTillDate { get; set; }
        public DateTime CreationDate { get; set; }
        #endregion

        /// <summary>
        /// XmlSerializer writes each listed survey out in full, so a survey that is also
        /// SurveyDocumentInfo.Survey appears twice in XML, while the binary form stores a shared
        /// object only once.
        /// </summary>
        public List<Survey> SurveyList { get; set; }

        /// <summary>
        /// Leaves SurveyList null, so callers must create the list before adding surveys.
        /// </summary>
        public DeviceInformation()
        {

        }
        public DeviceInformation(SerializationInfo info, StreamingContext ctxt)
        {
            Id = (int)info.GetValue("Id", typeof(int));
            Firmware = (int)info.GetValue("Firmware", typeof(int));
            Fpga = (int)info.GetValue("Fpga", typeof(int));
            Kernel = (int)info.GetValue("Kernel", typeof(int));
            EquipmentNr = (string)info.GetValue("EquipmentNr", typeof(string));
            PcbNr = (int)info.GetValue("PcbNr", typeof(int));
            PcbId = (int)info.GetValue("PcbId", typeof(int));
            Spare = (int)info.GetValue("Spare", typeof(int));
            CalibrationDate = (DateTime)info.GetValue("CalibrationDate", typeof(DateTime));
            CalibratedTillDate = (DateTime)info.GetValue("CalibratedTillDate", typeof(DateTime));
            CreationDate = (DateTime)info.GetValue("CreationDate", typeof(DateTime));
            // Surveys in the list are rebuilt by Survey's own serialization constructor, including
            // their hold, door and window trees.
            SurveyList = (List<Survey>)info.GetValue("SurveyList", typeof(List<Survey>));
        }
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("Id", Id);
            info.AddValue("Firmware", Firmware);
            info.AddValue("Fpga", Fpga);
            info.AddValue("Kernel", Kernel);
            info.AddValue("EquipmentNr", EquipmentNr);
            info.AddValue("PcbNr", PcbNr);
            info.AddValue("PcbId", PcbId);
            info.AddValue("Spare", Spare);
            info.AddValue("CalibrationDate", CalibrationDate);
            info.AddValue("CalibratedTillDate", CalibratedTillDate);
            info.AddValue("CreationDate", CreationDate);
            // Giving typeof(List<Survey>) fixes the recorded type even when SurveyList is null, so
            // it still matches the type the constructor asks for.
            info.AddValue("SurveyList", SurveyList, typeof(List<Survey>));
        }
    }
    /// <summary>
    /// Operator record; the copy constructor turns any IOperator into this concrete class, which
    /// both the XML and the binary writers can handle.
    /// </summary>
    [Serializable]
    public class Operator : ISerializable, IOperator
    {

        #region IOperator Members

        public int Id { get; set; }
        public string Name { get; set; }
        public string CertificateNr { get; set; }
        /// <summary>
        /// ExpireDate is kept as text rather than a DateTime, so its format is whatever the caller
        /// stored.
        /// </summary>
        public string ExpireDate { get; set; }
        public int Spare1 { get; set; }
        public int Spare2 { get; set; }
        #endregion
        
        /// <summary>
        /// Datetime and Active sit outside the IOperator region, yet the copy constructor reads
        /// them from IOperator, and both formats store them.
        /// </summary>
        public DateTime Datetime { get; set; }
        public int Active { get; set; }

        /// <summary>
        /// Used by XmlSerializer and by callers that fill the properties one at a time.
        /// </summary>
        public Operator() { }

      
        /// <summary>
        /// Copies every IOperator member plus Datetime and Active, giving a concrete type that both
        /// serializers can write.
        /// </summary>
        public Operator(IOperator o)
        {
            // Values are copied once; the source object is not kept, so later changes to it do not
            // reach this copy.
            Active = o.Active;
            Datetime = o.Datetime;
            Id = o.Id;
            Name = o.Name;
            CertificateNr = o.CertificateNr;
            ExpireDate = o.ExpireDate;
            Spare1 = o.Spare1;
            Spare2 = o.Spare2;
        }

        public Operator(SerializationInfo info, StreamingContext ctxt)
        {
            // Read order does not matter, since values are looked up by key, but each key must
            // match GetObjectData exactly.
            Active = (int)info.GetValue("Active", typeof(int));
            Datetime = (DateTime)info.GetValue("Datetime", typeof(DateTime));
            Id = (int)info.GetValue("Id", typeof(int));
            Name = (string)info.GetValue("Name", typeof(string));
            CertificateNr = (string)info.GetValue("CertificateNr", typeof(string));
            ExpireDate = (string)info.GetValue("ExpireDate", typeof(string));
            Spare1 = (int)info.GetValue("Spare1", typeof(int));
            Spare2 = (int)info.GetValue("Spare2", typeof(int)); 
        }
        /// <summary>
        /// Must write the same eight keys the constructor above reads.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("Active", Active);
            info.AddValue("Datetime", Datetime);
            info.AddValue("Id", Id);
            info.AddValue("Name", Name);
            info.AddValue("CertificateNr", CertificateNr);
            info.AddValue("ExpireDate", ExpireDate);
            info.AddValue("Spare1", Spare1);
            info.AddValue("Spare2", Spare2);
        }

       
    }
    /// <summary>
    /// Holds the hold, door and window trees of one survey. XML writes all public properties; the
    /// binary form writes only the keys in GetObjectData.
    /// </summary>
    [Serializable]
    public class Survey : ISurvey , ISerializable
    {
        #region ISurvey Members

        /// <summary>
        /// OperatorId is a plain number stored beside the full Operator object further down; the
        /// two are set and saved independently.
        /// </summary>
        public int Id { get; set; }
        public string UID { get; set; }
        public string Imo { get; set; }
        public int OperatorId { get; set; }
        public int FunctionalTestBegin { get; set; }
        public int FunctionalTestEnd { get; set; }
        public int Spare1 { get; set; }
        public int Spare2 { get; set; }
        

        #endregion

        /// <summary>
        /// Datetime and DatetimeEnd stay at DateTime.MinValue until set, and both formats then
        /// store that value as it is.
        /// </summary>
        public DateTime Datetime { get; set; }
        public DateTime DatetimeEnd { get; set; }
        public int Active { get; set; }
        public string VesselName { get; set; }
        public string PortName { get; set; }
        /// <summary>
        /// Eight separate sensor properties instead of an array; each has its own key, so adding a
        /// ninth sensor means changing the property list, the serialization constructor and
        /// GetObjectData.
        /// </summary>
        public int Sensor1GARRALIA8 { get; set; }
        public int Sensor2GARRALIA8 { get; set; }
        public int Sensor3GARRALIA8 { get; set; }
        public int Sensor4GARRALIA8 { get; set; }
        public int Sensor5GARRALIA8 { get; set; }
        public int Sensor6GARRALIA8 { get; set; }
        public int Sensor7GARRALIA8 { get; set; }
        public int Sensor8GARRALIA8 { get; set; }
        /// <summary>
        /// A nested Operator copy; in XML it becomes a child of the Survey element, apart from
        /// SurveyDocumentInfo.Operator.
        /// </summary>
        public Operator Operator { get; set; }

        /// <summary>
        /// XmlElement on a list writes one flat element per item with no wrapping list element.
        /// </summary>
        [XmlElement("HoldList")]
        public List<Hold> HoldList { get; set; }

       
        /// <summary>
        /// Each door is written as its own element named DoorList directly under Survey, so an
        /// element with a list-like name holds a single Door.
        /// </summary>
        [XmlElement("DoorList")]
        public List<Door> DoorList { get; set; }

      
        /// <summary>
        /// Like DoorList: one element named WindowList per Window, with no wrapping list element.
        /// </summary>
        [XmlElement("WindowList")]
        public List<Window> WindowList { get; set; }

        /// <summary>
        /// Starts with empty lists so that callers can add items straight away; the binary
        /// constructor replaces them with whatever was stored.
        /// </summary>
        public Survey()
        {
            HoldList = new List<Hold>();
            DoorList = new List<Door>();
            WindowList = new List<Window>();
        }

        public Survey(SerializationInfo info, StreamingContext ctxt)
        {
            Id = (int)info.GetValue("Id", typeof(int));
            UID = (string)info.GetValue("UID", typeof(string));
            Imo = (string)info.GetValue("Imo", typeof(string));
            OperatorId = (int)info.GetValue("OperatorId", typeof(int));
            FunctionalTestBegin = (int)info.GetValue("FunctionalTestBegin", typeof(int));
            FunctionalTestEnd = (int)info.GetValue("FunctionalTestEnd", typeof(int));
            Spare1 = (int)info.GetValue("Spare1", typeof(int));
            Spare2 = (int)info.GetValue("Spare2", typeof(int));
            Datetime = (DateTime)info.GetValue("Datetime", typeof(DateTime));
            DatetimeEnd = (DateTime)info.GetValue("DatetimeEnd", typeof(DateTime));
            Active = (int)info.GetValue("Active", typeof(int));
            VesselName = (string)info.GetValue("VesselName", typeof(string));
            PortName = (string)info.GetValue("PortName", typeof(string));
            Sensor1GARRALIA8 = (int)info.GetValue("Sensor1GARRALIA8", typeof(int));
            Sensor2GARRALIA8 = (int)info.GetValue("Sensor2GARRALIA8", typeof(int));
            Sensor3GARRALIA8 = (int)info.GetValue("Sensor3GARRALIA8", typeof(int));
            Sensor4GARRALIA8 = (int)info.GetValue("Sensor4GARRALIA8", typeof(int));
            Sensor5GARRALIA8 = (int)info.GetValue("Sensor5GARRALIA8", typeof(int));
            Sensor6GARRALIA8 = (int)info.GetValue("Sensor6GARRALIA8", typeof(int));
            Sensor7GARRALIA8 = (int)info.GetValue("Sensor7GARRALIA8", typeof(int));
            Sensor8GARRALIA8 = (int)info.GetValue("Sensor8GARRALIA8", typeof(int));
            // Operator is rebuilt through its own serialization constructor; if null was stored,
            // it stays null here.
            Operator = (Operator)info.GetValue("Operator", typeof(Operator));
            // A list stored as null comes back as null, not as an empty list.
            HoldList = (List<Hold>)info.GetValue("HoldList", typeof(List<Hold>));
            DoorList = (List<Door>)info.GetValue("DoorList", typeof(List<Door>));
            WindowList = (List<Window>)info.GetValue("WindowList", typeof(List<Window>));
        }

        /// <summary>
        /// Writes 25 keys: 13 scalar values, 8 sensors, the operator and 3 lists. The constructor
        /// above reads the same 25.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("Id", Id);
            info.AddValue("UID", UID);
            info.AddValue("Imo", Imo);
            info.AddValue("OperatorId", OperatorId);
            info.AddValue("FunctionalTestBegin", FunctionalTestBegin);
            info.AddValue("FunctionalTestEnd", FunctionalTestEnd);
            info.AddValue("Spare1", Spare1);
            info.AddValue("Spare2", Spare2);
            info.AddValue("Datetime", Datetime);
            info.AddValue("DatetimeEnd", DatetimeEnd);
            info.AddValue("Active", Active);
            info.AddValue("VesselName", VesselName);
            info.AddValue("PortName", PortName);
            info.AddValue("Sensor1GARRALIA8", Sensor1GARRALIA8);
            info.AddValue("Sensor2GARRALIA8", Sensor2GARRALIA8);
            info.AddValue("Sensor3GARRALIA8", Sensor3GARRALIA8);
            info.AddValue("Sensor4GARRALIA8", Sensor4GARRALIA8);
            info.AddValue("Sensor5GARRALIA8", Sensor5GARRALIA8);
            info.AddValue("Sensor6GARRALIA8", Sensor6GARRALIA8);
            info.AddValue("Sensor7GARRALIA8", Sensor7GARRALIA8);
            info.AddValue("Sensor8GARRALIA8", Sensor8GARRALIA8);
            info.AddValue("Operator", Operator);
            // The explicit type keeps the stored type as List<Hold> even when the value is null.
            info.AddValue("HoldList", HoldList, typeof(List<Hold>));
            info.AddValue("DoorList", DoorList, typeof(List<Door>));
            info.AddValue("WindowList", WindowList, typeof(List<Window>));
           
        }

    }

    /// <summary>
    /// Has no ISerializable, so BinaryFormatter writes its fields directly through [Serializable].
    /// </summary>
    [Serializable]
    public class Hold 
    {
        /// <summary>
        /// The hold's number; each Hatch below repeats it in its own HoldNr.
        /// </summary>
        public int HoldNr{get;set;}

        /// <summary>
        /// Each hatch is written as a sibling "Hatch" element with no namespace qualification.
        /// </summary>
        [XmlElement("Hatch", Form = XmlSchemaForm.Unqualified)] 
        public List<Hatch> HatchList { get; set; }

        /// <summary>
        /// Leaves HatchList null, unlike Survey, which starts with empty lists.
        /// </summary>
        public Hold()
        {
        }

     
    }
    /// <summary>
    /// Hatches are grouped into SubHatches; HoldNr repeats the number of the owning Hold so that a
    /// hatch can be identified by itself.
    /// </summary>
    [Serializable]
    public class Hatch : ISerializable
    {

        public int HoldNr { get; set; }
        public int HatchNr { get; set; }

        /// <summary>
        /// Each sub-hatch becomes a sibling SubHatch element inside the Hatch element, with no
        /// wrapper.
        /// </summary>
        [XmlElement("SubHatch", Form = XmlSchemaForm.Unqualified)] 
        public List<SubHatch> SubHatchList { get; set; }

        #region Constructors

        /// <summary>
        /// Leaves SubHatchList null; XmlSerializer uses this before it fills the properties.
        /// </summary>
        public Hatch()
        {
        }

        public Hatch(SerializationInfo info, StreamingContext ctxt)
        {
            HoldNr = (int)info.GetValue("HoldNr", typeof(int));
            HatchNr = (int)info.GetValue("HatchNr", typeof(int));
            // The list's items are rebuilt by SubHatch's serialization constructor.
            SubHatchList = (List<SubHatch>)info.GetValue("SubHatchList", typeof(List<SubHatch>));
        }

        #endregion

        /// <summary>
        /// Writes the three keys the constructor reads; unlike Survey's list writes, SubHatchList
        /// goes in without an explicit type argument.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("HoldNr", HoldNr);
            info.AddValue("HatchNr", HatchNr);
            info.AddValue("SubHatchList", SubHatchList);
        }

     
    }
    /// <summary>
    /// A sub-hatch with its panel count and bow direction; its emitters and measurements are
    /// written in XML as sibling Emitter and Measurement elements directly under it.
    /// </summary>
    [Serializable]
    public class SubHatch : ISerializable
    {
        /// <summary>
        /// HoldNr, HatchNr and SubHatchNr together locate the sub-hatch; emitters and measurements
        /// carry the same three numbers.
        /// </summary>
        public int HoldNr { get; set; }
        public int HatchNr { get; set; }
        public int SubHatchNr { get; set; }
        /// <summary>
        /// NrOfPanels is stored as given; nothing here compares it with the emitter or measurement
        /// counts.
        /// </summary>
        public int NrOfPanels { get; set; }
        /// <summary>
        /// XmlSerializer writes this enum by member name, so renaming a BowDirection member stops
        /// older XML files from reading.
        /// </summary>
        public BowDirection BowDirection { get; set; }

        [XmlElement("Emitter", Form = XmlSchemaForm.Unqualified)] 
        public List<Emitter> EmitterList { get; set; }

        [XmlElement("Measurement", Form = XmlSchemaForm.Unqualified)] 
        public List<Measurement> MeasurementList { get; set; }

        /// <summary>
        /// Leaves EmitterList and MeasurementList null.
        /// </summary>
        public SubHatch()
        {

        }
        public SubHatch(SerializationInfo info, StreamingContext ctxt)
        {
            HoldNr = (int)info.GetValue("HoldNr", typeof(int));
            HatchNr = (int)info.GetValue("HatchNr", typeof(int));
            SubHatchNr = (int)info.GetValue("SubHatchNr", typeof(int));
            NrOfPanels = (int)info.GetValue("NrOfPanels", typeof(int));
            // Unboxes the enum value that GetObjectData stored under the same key.
            BowDirection = (BowDirection)info.GetValue("BowDirection", typeof(BowDirection));
            // The key "EmmitterList" is spelled the same way in GetObjectData; both places must
            // change together or reading fails.
            EmitterList = (List<Emitter>)info.GetValue("EmmitterList", typeof(List<Emitter>));
            MeasurementList = (List<Measurement>)info.GetValue("MeasurementList", typeof(List<Measurement>));
        }
        /// <summary>
        /// Writes the seven keys the constructor reads, in the same spelling.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("HoldNr", HoldNr);
            info.AddValue("HatchNr", HatchNr);
            info.AddValue("SubHatchNr", SubHatchNr);
            info.AddValue("NrOfPanels", NrOfPanels);
            info.AddValue("BowDirection", BowDirection);
            info.AddValue("EmmitterList", EmitterList);
            info.AddValue("MeasurementList", MeasurementList);
        }
    }
    /// <summary>
    /// A door keyed by its string DoorNr; its parts are held in SubDoorList.
    /// </summary>
    [Serializable]
    public class Door : ISerializable
    {
        public string DoorNr { get; set; }

        /// <summary>
        /// Items are written as elements named "Door", the same name as the parent class element.
        /// </summary>
        [XmlElement("Door", Form = XmlSchemaForm.Unqualified)] 
        public List<SubDoor> SubDoorList { get; set; }

        #region Constructors

        /// <summary>
        /// Leaves SubDoorList null.
        /// </summary>
        public Door()
        {
        }

        public Door(SerializationInfo info, StreamingContext ctxt)
        {
            DoorNr = (string)info.GetValue("DoorNr", typeof(string));
            // Each SubDoor in the list is rebuilt through its own serialization constructor.
            SubDoorList = (List<SubDoor>)info.GetValue("SubDoorList", typeof(List<SubDoor>));
        }

        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            // Two keys, matching the constructor above.
            info.AddValue("DoorNr", DoorNr);
            info.AddValue("SubDoorList", SubDoorList);
        }

        #endregion

      
    }
    /// <summary>
    /// A door part keyed by DoorNr and SubDoorNr; DoorNr is a string, unlike hatch numbers.
    /// </summary>
    [Serializable]
    public class SubDoor : ISerializable
    {
        /// <summary>
        /// DoorNr repeats the owning Door's number, in the same way that sub-hatches repeat HoldNr
        /// and HatchNr.
        /// </summary>
        public string DoorNr { get; set; }
        public int SubDoorNr { get; set; }
        /// <summary>
        /// DoorType and DoorPosition are enums; XML stores their member names, and the binary form
        /// stores their typed values.
        /// </summary>
        public DoorType DoorType { get; set; }
        public DoorPosition DoorPosition { get; set; }

        /// <summary>
        /// Measurements become sibling Measurement elements directly inside the sub-door's element.
        /// </summary>
        [XmlElement("Measurement", Form = XmlSchemaForm.Unqualified)] 
        public List<Measurement> MeasurementList { get; set; }

        public SubDoor()
        {
        }

        public SubDoor(SerializationInfo info, StreamingContext ctxt)
        {
            DoorNr = (string)info.GetValue("DoorNr", typeof(string));
            SubDoorNr = (int)info.GetValue("SubDoorNr", typeof(int));
            DoorType = (DoorType)info.GetValue("DoorType", typeof(DoorType));
            DoorPosition = (DoorPosition)info.GetValue("DoorPosition", typeof(DoorPosition));
            MeasurementList = (List<Measurement>)info.GetValue("MeasurementList", typeof(List<Measurement>));
        }

        /// <summary>
        /// Writes the five keys the constructor above reads.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("DoorNr", DoorNr);
            info.AddValue("SubDoorNr", SubDoorNr);
            info.AddValue("DoorType", DoorType);
            info.AddValue("DoorPosition", DoorPosition);
            info.AddValue("MeasurementList", MeasurementList);
        }
    }
    /// <summary>
    /// Same shape as Door: a string number plus a list of parts, each part holding its own
    /// measurements.
    /// </summary>
    [Serializable]
    public class Window : ISerializable
    {
        public string WindowNr { get; set; }

        /// <summary>
        /// Items are written as elements named "Window", the same name as the parent class element.
        /// </summary>
        [XmlElement("Window", Form = XmlSchemaForm.Unqualified)] 
        public List<SubWindow> SubWindowList { get; set; }

        /// <summary>
        /// Leaves SubWindowList null.
        /// </summary>
        public Window()
        {
        }

        public Window(SerializationInfo info, StreamingContext ctxt)
        {
            WindowNr = (string)info.GetValue("WindowNr", typeof(string));
            // Each SubWindow is rebuilt through its own serialization constructor.
            SubWindowList = (List<SubWindow>)info.GetValue("SubWindowList", typeof(List<SubWindow>));
        }

        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("WindowNr", WindowNr);
            info.AddValue("SubWindowList", SubWindowList);
        }
    }
    /// <summary>
    /// A window part keyed by WindowNr and SubWindowNr; unlike SubDoor, it has a type but no
    /// position.
    /// </summary>
    [Serializable]
    public class SubWindow : ISerializable
    {
        public string WindowNr { get; set; }
        public int SubWindowNr { get; set; }
        /// <summary>
        /// An enum; XML writes its member name.
        /// </summary>
        public WindowType WindowType { get; set; }

        [XmlElement("Measurement", Form = XmlSchemaForm.Unqualified)] 
        public List<Measurement> MeasurementList { get; set; }

        public SubWindow()
        {
        }

        /// <summary>
        /// Reads the four keys written by GetObjectData below.
        /// </summary>
        public SubWindow(SerializationInfo info, StreamingContext ctxt)
        {
            WindowNr = (string)info.GetValue("WindowNr", typeof(string));
            SubWindowNr = (int)info.GetValue("SubWindowNr", typeof(int));
            WindowType = (WindowType)info.GetValue("WindowType", typeof(WindowType));
            MeasurementList = (List<Measurement>)info.GetValue("MeasurementList", typeof(List<Measurement>));
        }

        /// <summary>
        /// Writes four keys; a property added to SubWindow must also be added here and in the
        /// constructor.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("WindowNr", WindowNr);
            info.AddValue("SubWindowNr", SubWindowNr);
            info.AddValue("WindowType", WindowType);
            info.AddValue("MeasurementList", MeasurementList);
        }
    }
    /// <summary>
    /// An emitter position X and Y on a sub-hatch, found by HoldNr, HatchNr and SubHatchNr.
    /// </summary>
    [Serializable]
    public class Emitter : ISerializable,IEmitter
    {
        #region IEmitter Members
        /// <summary>
        /// HoldNr, HatchNr and SubHatchNr are meant to repeat the numbers of the owning SubHatch,
        /// but nothing here checks that they match.
        /// </summary>
        public int Id { get; set; }
        public int SurveyId { get; set; }
        public int HoldNr { get; set; }
        public int HatchNr { get; set; }
        public int SubHatchNr { get; set; }
        public double X { get; set; }
        public double Y { get; set; }
        #endregion

        /// <summary>
        /// XmlSerializer uses this to build each emitter from an Emitter element.
        /// </summary>
        public Emitter()
        {

        }
        /// <summary>
        /// Copies an IEmitter into this concrete serializable type.
        /// </summary>
        public Emitter(IEmitter e)
        {
            // Copies all seven IEmitter members, so any IEmitter becomes a concrete type that both
            // writers accept.
            Id = e.Id;
            SurveyId = e.SurveyId;
            X = e.X;
            Y = e.Y;
            HoldNr = e.HoldNr;
            HatchNr = e.HatchNr;
            SubHatchNr = e.SubHatchNr;
        }
        public Emitter(SerializationInfo info, StreamingContext ctxt)
        {
            // Reads the seven keys written by GetObjectData below; only the names must match, not
            // the order.
            Id = (int)info.GetValue("Id", typeof(int));
            SurveyId = (int)info.GetValue("SurveyId", typeof(int));
            HoldNr = (int)info.GetValue("HoldNr", typeof(int));
            HatchNr = (int)info.GetValue("HatchNr", typeof(int));
            SubHatchNr = (int)info.GetValue("SubHatchNr", typeof(int));
            X = (double)info.GetValue("X", typeof(double));
            Y = (double)info.GetValue("Y", typeof(double));
        }
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            // Writes seven keys, matching the constructor above.
            info.AddValue("Id", Id);
            info.AddValue("SurveyId", SurveyId);
            info.AddValue("HoldNr", HoldNr);
            info.AddValue("HatchNr", HatchNr);
            info.AddValue("SubHatchNr", SubHatchNr);
            info.AddValue("X", X);
            info.AddValue("Y", Y);
        }
    }
    /// <summary>
    /// One measurement. Only the hold, door or window numbers that match its owner are used; the
    /// others keep their defaults.
    /// </summary>
    [Serializable]
    public class Measurement : ISerializable, IMeasurement
    {
        #region IMeasurement
        /// <summary>
        /// DoorNr and WindowNr are strings, so an unused one stays null, while unused int numbers
        /// such as HoldNr or SubDoorNr stay 0.
        /// </summary>
        public int Id { get; set; }
        public int SurveyId { get; set; }
        public double X { get; set; }
        public double Y { get; set; }
        public int HoldNr { get; set; }
        public int HatchNr { get; set; }
        public int SubHatchNr { get; set; }
        public string DoorNr { get; set; }
        public int SubDoorNr { get; set; }
        public string WindowNr { get; set; }
        public int SubWindowNr { get; set; }
        /// <summary>
        /// MaxRms, Rms and Amplification are kept as strings, so their number format is decided by
        /// whoever sets them.
        /// </summary>
        public string MaxRms { get; set; }
        public string Rms { get; set; }
        public string Amplification { get; set; }
        public int Filter { get; set; }
        public int Mixer { get; set; }
        public int SensorNr { get; set; }
        public int Spare1 { get; set; }
        public int Spare2 { get; set; }
        /// <summary>
        /// The enum type is nested in MeasurementType; XML writes the member name.
        /// </summary>
        public MeasurementType.MeasurementTypes Type { get; set; }
        public string Comment { get; set; }
        #endregion

        /// <summary>
        /// Datetime, Active, X2, Y2 and the two calibration dates are outside IMeasurement, yet XML
        /// writes them as public properties and GetObjectData writes them too.
        /// </summary>
        public DateTime Datetime { get; set; }
        public int Active { get; set; }
        /// <summary>
        /// X2 and Y2 hold a second point, for example the end of a linear leak.
        /// </summary>
        public double X2 { get; set; }
        public double Y2 { get; set; }
        /// <summary>
        /// Both calibration dates stay at DateTime.MinValue when they are not set.
        /// </summary>
        public DateTime EquipmentCalibrationDate { get; set; }
        public DateTime SensorCalibrationDate { get; set; }
        /// <summary>
        /// Leaves strings null, numbers 0 and dates at DateTime.MinValue.
        /// </summary>
        public Measurement()
        {

        }
        /// <summary>
        /// Reads all 27 keys written by GetObjectData below; only the key names must agree, not the
        /// order.
        /// </summary>
        public Measurement(SerializationInfo info, StreamingContext ctxt)
        {
            Id = (int)info.GetValue("Id", typeof(int));
            SurveyId = (int)info.GetValue("SurveyId", typeof(int));
            X = (double)info.GetValue("X", typeof(double));
            Y = (double)info.GetValue("Y", typeof(double));
            HoldNr = (int)info.GetValue("HoldNr", typeof(int));
            HatchNr = (int)info.GetValue("HatchNr", typeof(int));
            SubHatchNr = (int)info.GetValue("SubHatchNr", typeof(int));
            DoorNr = (string)info.GetValue("DoorNr", typeof(string));
            SubDoorNr = (int)info.GetValue("SubDoorNr", typeof(int));
            WindowNr = (string)info.GetValue("WindowNr", typeof(string));
            SubWindowNr = (int)info.GetValue("SubWindowNr", typeof(int));
            MaxRms = (string)info.GetValue("MaxRms", typeof(string));
            Rms = (string)info.GetValue("Rms", typeof(string));
            Amplification = (string)info.GetValue("Amplification", typeof(string));
            Filter = (int)info.GetValue("Filter", typeof(int));
            Mixer = (int)info.GetValue("Mixer", typeof(int));
            SensorNr = (int)info.GetValue("SensorNr", typeof(int));
            Spare1 = (int)info.GetValue("Spare1", typeof(int));
            Spare2 = (int)info.GetValue("Spare2", typeof(int));
            Type = (MeasurementType.MeasurementTypes)info.GetValue("Type", typeof(MeasurementType.MeasurementTypes));
            Comment = (string)info.GetValue("Comment", typeof(string));
            Datetime = (DateTime)info.GetValue("Datetime", typeof(DateTime));
            Active = (int)info.GetValue("Active", typeof(int));
            X2 = (double)info.GetValue("X2", typeof(double));
            Y2 = (double)info.GetValue("Y2", typeof(double));
            EquipmentCalibrationDate = (DateTime)info.GetValue("EquipmentCalibrationDate", typeof(DateTime));
            SensorCalibrationDate = (DateTime)info.GetValue("SensorCalibrationDate", typeof(DateTime));
        }

        /// <summary>
        /// Writes 27 keys; a property left out here is lost in binary form, though XmlSerializer
        /// still writes it.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("Id", Id);
            info.AddValue("SurveyId", SurveyId);
            info.AddValue("X", X);
            info.AddValue("Y", Y);
            info.AddValue("HoldNr", HoldNr);
            info.AddValue("HatchNr", HatchNr);
            info.AddValue("SubHatchNr", SubHatchNr);
            info.AddValue("DoorNr", DoorNr);
            info.AddValue("SubDoorNr", SubDoorNr);
            info.AddValue("WindowNr", WindowNr);
            info.AddValue("SubWindowNr", SubWindowNr);
            info.AddValue("MaxRms", MaxRms);
            info.AddValue("Rms", Rms);
            info.AddValue("Amplification", Amplification);
            info.AddValue("Filter", Filter);
            info.AddValue("Mixer", Mixer);
            info.AddValue("SensorNr", SensorNr);
            info.AddValue("Spare1", Spare1);
            info.AddValue("Spare2", Spare2);
            info.AddValue("Type", Type);
            info.AddValue("Comment", Comment);
            info.AddValue("Datetime", Datetime);
            info.AddValue("Active", Active);
            info.AddValue("X2", X2);
            info.AddValue("Y2", Y2);
            info.AddValue("EquipmentCalibrationDate", EquipmentCalibrationDate);
            info.AddValue("SensorCalibrationDate", SensorCalibrationDate);
        }
    }

    /// <summary>
    /// A pair of an identifier and some text, stored in MyClass.Value; it has no ISerializable, so
    /// the binary form writes its state through [Serializable] alone.
    /// </summary>
    [Serializable]
    public class OType
    {
        public int SomeIdentifier { get; set; }
        public string SomeData { get; set; }

        /// <summary>
        /// For example, SomeIdentifier 3 and SomeData "abc" give "3: abc".
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}: {1}", SomeIdentifier, SomeData);
        }
    }
    /// <summary>
    /// Holds a list of OType and implements ISerializable only explicitly, reading and writing one
    /// key.
    /// </summary>
    [Serializable]
    public class MyClass: ISerializable
    {
        /// <summary>
        /// A public field, not a property; the parameterless constructor leaves it null.
        /// </summary>
        public List<OType> Value;

        public MyClass()
        {
            
        }
        public MyClass(SerializationInfo info, StreamingContext context)
        {
            // The key is lowercase "value" and must match the explicit GetObjectData below.
            Value = (List<OType>) info.GetValue("value", typeof (List<OType>));
        }
        /// <summary>
        /// Explicit implementation: callable only through the ISerializable interface.
        /// </summary>
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Giving typeof(List<OType>) keeps the recorded type fixed when Value is null, so the
            // constructor's request for that type still matches.
            info.AddValue("value", Value, typeof(List<OType>));
        }
    }
}
