using System.ComponentModel;
using System.Reflection;

namespace SherlogLite.Common
{
    /// <summary>
    /// The kinds of objects a surveyor places on a drawing, with the readable name the report
    /// shows for each.
    /// </summary>
    public class MeasurementType
    {
        /// <summary>
        /// Saved files store the member name, so renaming a member breaks reading older files.
        /// </summary>
        public enum MeasurementTypes
        {
            [Description("")]
            NULL,
            [Description("Leak")]
            Leak,
            [Description("Drain Valve")]
            DrainValve,
            [Description("Open Hatch")]
            OpenhatchIN,
            [Description("Open Hatch End")]
            OpenhatchEnd,
            [Description("Spot Leak")]
            SpotLeak,
            [Description("Linear Leak")]
            LinearLeak,
            [Description("Emitter")]
            Emitter,
            [Description("Ventilator")]
            Ventilator,
            [Description("Loading Port")]
            LoadingPort
        }

        /// <summary>
        /// Returns the Description of the member, for example "Spot Leak" for SpotLeak.
        /// </summary>
        public static string GetDescription(MeasurementTypes type)
        {
            FieldInfo field = typeof(MeasurementTypes).GetField(type.ToString());
            return ((DescriptionAttribute)field.GetCustomAttribute(typeof(DescriptionAttribute))).Description;
        }
    }
}
