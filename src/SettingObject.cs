using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;

namespace Thermalanalyzer
{
    /// <summary>
    /// Application settings (PCBForm.mainData/settData, PlanChartForm.mySettData), kept as plain
    /// XML (Setting.xml next to the exe). Temperatures are stored in °C; a property missing from
    /// the file keeps the default below.
    /// </summary>
    public class SettingObject
    {
        public int TempUnit { get; set; } = 1;                  // 1 = °C, otherwise shown converted
        [TypeConverter(typeof(LanguageConverter))]
        public string Language1 { get; set; } = "en";           // "zh" (also ""), "en", "zh-Hant", "es"
        public string PicPath { get; set; } = "";               // snapshot folder; missing = exe\Picture
        public string TaskPath { get; set; } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Task");
        public bool IsPointTemp { get; set; } = true;           // cursor temperature readout
        public bool GbHighWarn { get; set; } = false;           // high-temperature warning
        public float GfHighWarnTemp { get; set; } = 60f;
        public int TempWidthType { get; set; } = 0;             // 3D colour-range mode
        public int Temp_line_start { get; set; } = 0;           // 3D band start
        public int Temp_line_end { get; set; } = 0;             // 3D band end
        public int SmoothGrade3D { get; set; } = 3;
        public float Fixed_temp_min { get; set; } = 20f;        // fixed colour range
        public float Fixed_temp_max { get; set; } = 40f;
        public float DevRegulate { get; set; } = 0f;            // temperature offset
        public float DevEmissivity { get; set; } = 0.95f;
        public float DevDistance { get; set; } = 0.25f;         // metres
        public float DevAmbientTemp { get; set; } = 25f;
        public float DevReflectedTemp { get; set; } = 25f;
        public float DevHumidity { get; set; } = 0.5f;          // fraction
        public float TempPicVal { get; set; } = 50f;            // chart picture threshold
        public float TaskFrequency { get; set; } = 1f;          // samples per second
        public int TaskTempMode { get; set; } = 1;              // 1 max, 2 average
        public bool IsExceedTempPic { get; set; } = false;
        public int TaskShowNum { get; set; } = 0;               // bit mask of the shown curves

        /// <summary>
        /// Reads the settings; a missing or unreadable file gives the defaults.
        /// </summary>
        public static SettingObject Load(string path)
        {
            try
            {
                using (FileStream fs = File.OpenRead(path))
                {
                    return (SettingObject)new XmlSerializer(typeof(SettingObject)).Deserialize(fs);
                }
            }
            catch (Exception)
            {
                return new SettingObject();
            }
        }

        public void Save(string path)
        {
            using (FileStream fs = File.Create(path))
            {
                new XmlSerializer(typeof(SettingObject)).Serialize(fs, this);
            }
        }
    }

    /// <summary>
    /// The languages the program has (both forms' SetLang, Resources\Resource*.resx,
    /// Help\&lt;language&gt;): the settings grid offers these in a list and takes no other.
    /// </summary>
    public class LanguageConverter : StringConverter
    {
        private static readonly string[] Codes = { "zh", "en", "zh-Hant", "es" };

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(Codes);
        }
    }
}
