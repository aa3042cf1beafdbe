/*
 * Keeps the recorder settings as string key/value pairs in one static NameValueCollection, which
 * is loaded from and saved to Settings.xml beside the executable. The static constructor loads the
 * file and then runs InitSettingsXml. That method reads the private validating getters, which add
 * missing keys and replace unparseable or out-of-range values with fixed defaults. Each repair
 * raises a dirty flag, so the repaired set is saved once. The public typed properties parse and
 * format against the collection without any checks, so they depend on that pass having run.
 * EquivalenceGasList mirrors the four EquiGas key groups; it is filled at start and copied back
 * before each save.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace LDS3000RC
{
    /// <summary>
    /// All callers share m_settings and m_WriteSettings. The static constructor finishes its load,
    /// validate and save sequence before any member of the class is first used.
    /// </summary>
    public static class Settings
    {
        #region Constant

        /// <summary>
        /// Slot count of EquivalenceGasList. InitEquivalenceGasList fills slots 0 to 3 by fixed
        /// index, and WriteEquivalenceGasListToSettings copies back only when the length is exactly
        /// 4. Changing this constant therefore also needs matching EquiGas keys, validators and
        /// copy code.
        /// </summary>
        public const byte EQUIVALENCE_GAS_LIST_SIZE = 4;

        #endregion // Constant

        #region Local variable
        /// <summary>
        /// Holds every setting as text. NameValueCollection keeps insertion order, and that is the
        /// order WriteSettingsToXml emits. Add on an existing key appends a second value instead of
        /// replacing the first, which is why the repair paths use Set once a key exists.
        /// </summary>
        private static NameValueCollection m_settings;
        /// <summary>
        /// Full path of Settings.xml. It is rebuilt from the executing assembly's folder on every
        /// load and save rather than cached once.
        /// </summary>
        private static string m_settingsPath;
        /// <summary>
        /// Dirty flag raised by the private validating getters whenever they add or repair a key.
        /// InitSettingsXml saves when it is set and then clears it. The public setters and the
        /// reset methods never touch it; they save by calling WriteSettingsToXml directly.
        /// </summary>
        private static bool m_WriteSettings = false;

        /// <summary>
        /// Editable in-memory form of the four equivalence gas slots. Edits stay in memory until
        /// WriteSettingsToXml copies them into the EquiGasN keys. Both InitEquivalenceGasList and
        /// the parameter reset overwrite the slots from those keys.
        /// </summary>
        public static UserEquivalenceGasInfo[] EquivalenceGasList;

        /// <summary>
        /// Threshold version for the SCCM leak unit. The VAC and SNIF unit checks compare it
        /// against Program.actualMSBVersion when Param.IsZenridor is false.
        /// </summary>
        private static Version ReleaseUnitSCCM = new Version("2.82.3");
        /// <summary>
        /// Threshold version for the SFT3_YR leak unit, used the same way as ReleaseUnitSCCM in
        /// both unit checks.
        /// </summary>
        private static Version ReleaseUnitSFT3_YR = new Version("2.83.1");

        #endregion

        #region Access rights
        /// <summary>
        /// Access rights for user level
        /// </summary>
        private static FormMain.UserLevel _UserLevel1_UserLevel = FormMain.UserLevel.LEVEL1_OPERATOR;
        /// <summary>
        /// These level fields are compile-time values with no file key and no setter.
        /// UserLevel1_UserLevel to UserLevel3_UserLevel return them as they stand, and
        /// ResetSettingsAccessToDefault does not include them.
        /// </summary>
        private static FormMain.UserLevel _UserLevel2_UserLevel = FormMain.UserLevel.LEVEL2_SUPERVISOR;
        private static FormMain.UserLevel _UserLevel3_UserLevel = FormMain.UserLevel.LEVEL3_INTEGRATOR;

        /// <summary>
        /// Access rights for service menus
        /// </summary>
        private static FormMain.UserLevel _P3TransmitterMode_UserLevel = FormMain.UserLevel.LEVEL4_SERVICE;
        /// <summary>
        /// The service-menu levels are likewise fixed at LEVEL4_SERVICE. They are exposed read-only
        /// through the P3 and P4 properties near the end of the class, and nothing in the class
        /// changes them.
        /// </summary>
        private static FormMain.UserLevel _P4TransmitterMode_UserLevel = FormMain.UserLevel.LEVEL4_SERVICE;
        private static FormMain.UserLevel _P3PressureMinMax_UserLevel = FormMain.UserLevel.LEVEL4_SERVICE;
        private static FormMain.UserLevel _P3VoltageMinMax_UserLevel = FormMain.UserLevel.LEVEL4_SERVICE;
        private static FormMain.UserLevel _P4PressureMinMax_UserLevel = FormMain.UserLevel.LEVEL4_SERVICE;
        private static FormMain.UserLevel _P4CurrentMinMax_UserLevel = FormMain.UserLevel.LEVEL4_SERVICE;
        #endregion

        /// <summary>
        /// Runs once, before the first access to any member. The order matters. Loading fills
        /// m_settings from the file. InitSettingsXml then makes sure each key exists with a usable
        /// value. Only after that can InitEquivalenceGasList call the typed EquiGas getters, whose
        /// Parse calls would throw on a missing key.
        /// </summary>
        static Settings()
        {
            LoadSettingsFromXml();

            // Also rewrites Settings.xml when any key had to be added or repaired. A missing file
            // is therefore recreated here, holding all defaults.
            InitSettingsXml();

            InitEquivalenceGasList();
        }

        /// <summary>
        /// Reads Settings.xml into m_settings. Every element named add that has at least two
        /// attributes contributes its first attribute as the key and its second as the value,
        /// whatever the attributes are called. Other elements are skipped. A missing file leaves
        /// the collection empty. A read error leaves whatever was read before the failure, and the
        /// defaults from InitSettingsXml fill in the rest.
        /// </summary>
        private static void LoadSettingsFromXml()
        {
            // Declared outside the try so the catch can still close a stream that opened before
            // the failure.
            StreamReader sr = null;
            // On a repeated call the collection is cleared rather than replaced, so keys from an
            // earlier load or from later edits do not survive into the new load.
            if (m_settings == null)
            {
                m_settings = new System.Collections.Specialized.NameValueCollection();
            }
            else
            {
                m_settings.Clear();
            }

            // The file lies beside the exe; WriteSettingsToXml builds the same path the same way,
            // so both always refer to the same file.
            m_settingsPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\Settings.xml";
            // With no file nothing is read. Each key then takes its default, and InitSettingsXml
            // writes a fresh file.
            if (File.Exists(m_settingsPath))
            {
                try
                {
                    sr = new StreamReader(m_settingsPath);
                    XmlReaderSettings sets = new XmlReaderSettings();
                    sets.IgnoreComments = true;
                    sets.IgnoreWhitespace = true;
                    // Document conformance makes content that is not a single well-formed document
                    // raise an exception, and the catch below absorbs it.
                    sets.ConformanceLevel = ConformanceLevel.Document;
                    XmlReader r = XmlReader.Create(sr, sets);
                    // Positions the reader on the root element. The first Read moves past it, so
                    // the root element itself is never taken as an entry even if it is named add.
                    r.MoveToContent();
                    while (r.Read())
                    {
                        if (r.NodeType == XmlNodeType.Element &&
                            r.HasAttributes &&
                            r.Name == "add")
                        {
                            // An add element with only one attribute is ignored. Example: <add
                            // key="DecadeCnt" value="2"/> gives DecadeCnt = "2". If the file
                            // repeats that key, the collection holds two values, and Get returns
                            // them joined by a comma.
                            if (r.AttributeCount > 1)
                            {
                                m_settings.Add(r[0], r[1]);
                                // Puts the reader back on the element before the next Read
                                // continues with the following node.
                                r.MoveToElement();
                            }
                        }
                    }
                    sr.Close();
                }
                catch
                {
                    // A malformed file ends reading early. Keys added up to that point are kept,
                    // and the exception is not reported to the caller.
                    if (sr != null)
                    {
                        sr.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Each assignment reads a private validating getter only for its side effect. A missing
        /// key is added with its default, an unparseable or out-of-range value is replaced, and
        /// m_WriteSettings is raised. Keys new to the collection are appended in this order, so on
        /// a fresh start this sequence is also the order of entries in Settings.xml.
        /// </summary>
        private static void InitSettingsXml()
        {
            /* Start to read the entries to get the default values in performing the get methodes */

            String s;
            // Dropping a read here leaves its key absent whenever the file lacks it. The matching
            // numeric public getter then throws inside its Parse call, while a bool getter would
            // silently read true.
            s = _LowLimitDecade;
            s = _HighLimitDecade;
            s = _DecadeCnt;
            s = _AutoScale;
            s = _LogOrdinateScale;
            s = _Q_t_graph;
            s = _GraphShowValue;
            s = _VolumeRC;
            s = _RecordData;
            s = _BacklightOffTime;
            s = _TimeBase;
            s = _MemoryLocationUSB;
            s = _LeakUnitDispVAC;
            s = _LeakUnitDispSNIF;
            s = _PressureUnitDisp;
            s = _VolumeUnitDisp;
            s = _RecordInterval;
            s = _BackLightLevel;
            s = _ShowWarnings;
            s = _ShowCalRequest;
            s = _ShowCalNote;
            s = _TriggerIndex;
            s = _AudioMode;
            s = _AudioFilter;
            s = _PeakHoldMode;
            s = _PeakHoldTime;
            s = _Language;
            s = _Favorite1;
            s = _Favorite2;
            s = _Favorite3;
            s = _FavoriteMode;
            s = _UserLevel1;
            s = _UserLevel2;
            s = _UserLevel3;
            s = _UserLevel4;
            s = _ErrorInfoLevel0;
            s = _ErrorInfoLevel1;
            s = _ErrorInfoLevel2;
            s = _FileNumber;

            s = _TouchDisplayLocked;
            s = _OperationHour;
            s = _TouchCalibrated;
            s = _SMDFail;
            s = _CU1000TestResult;

            // The gas keys must be valid before the static constructor calls
            // InitEquivalenceGasList, which reads them through the unchecked typed EquiGas
            // getters.
            s = _EquivalenceGasIndex;
            s = _EquiGas1_Name;
            s = _EquiGas1_Molmass;
            s = _EquiGas1_MeasuringGasMass;
            s = _EquiGas1_MeasuringGasPercentage;
            s = _EquiGas1_PressureEquivalenceGas;
            s = _EquiGas1_PressureMeasuringGas;
            s = _EquiGas1_ViscosityFactor;
            s = _EquiGas2_Name;
            s = _EquiGas2_Molmass;
            s = _EquiGas2_MeasuringGasMass;
            s = _EquiGas2_MeasuringGasPercentage;
            s = _EquiGas2_PressureEquivalenceGas;
            s = _EquiGas2_PressureMeasuringGas;
            s = _EquiGas2_ViscosityFactor;
            s = _EquiGas3_Name;
            s = _EquiGas3_Molmass;
            s = _EquiGas3_MeasuringGasMass;
            s = _EquiGas3_MeasuringGasPercentage;
            s = _EquiGas3_PressureEquivalenceGas;
            s = _EquiGas3_PressureMeasuringGas;
            s = _EquiGas3_ViscosityFactor;
            s = _EquiGas4_Name;
            s = _EquiGas4_Molmass;
            s = _EquiGas4_MeasuringGasMass;
            s = _EquiGas4_MeasuringGasPercentage;
            s = _EquiGas4_PressureEquivalenceGas;
            s = _EquiGas4_PressureMeasuringGas;
            s = _EquiGas4_ViscosityFactor;

            // Level 1
            s = _LowLimitDecade_UserLevel;
            // Every _UserLevel read goes through UserLevelFromKey, which accepts only byte values
            // from 0 to 4 and otherwise stores the member's default level.
            s = _HighLimitDecade_UserLevel;
            s = _DecadeCnt_UserLevel;
            s = _AutoScale_UserLevel;
            s = _LogOrdinateScale_UserLevel;
            s = _Q_t_graph_UserLevel;
            s = _GraphShowValue_UserLevel;
            s = _VolumeRC_UserLevel;
            s = _RecordData_UserLevel;
            s = _BacklightOffTime_UserLevel;
            s = _TimeBase_UserLevel;
            s = _MemoryLocationUSB_UserLevel;
            s = _LeakUnitDispVAC_UserLevel;
            s = _LeakUnitDispSNIF_UserLevel;
            s = _PressureUnitDisp_UserLevel;
            s = _RecordInterval_UserLevel;
            s = _BackLightLevel_UserLevel;

            // Level 2
            s = _ShowWarnings_UserLevel;
            s = _ShowCalRequest_UserLevel;
            s = _ShowCalNote_UserLevel;

            s = _TriggerIndex_UserLevel;
            s = _AudioMode_UserLevel;
            s = _PeakHoldMode_UserLevel;
            s = _PeakHoldTime_UserLevel;
            s = _Language_UserLevel;
            s = _ErrorInfoLevel0_UserLevel;
            s = _ErrorInfoLevel1_UserLevel;
            s = _ErrorInfoLevel2_UserLevel;

            s = _EquivalenceGasIndex_UserLevel;
            s = _EquivalenceGas_UserLevel;
            s = _DateTime_UserLevel;

            // Level 3
            s = _AutoStandbyInterval_UserLevel;
            s = _BusModulAddress_UserLevel;
            s = _CalibrationFactorSNIF_UserLevel;
            s = _CalibrationFactorXL_UserLevel;
            s = _CalibrationFactorVAC_UserLevel;

            // Level 4
            s = _EmissionSetCurrent_UserLevel;

            // Level 3
            s = _LeakrateThresholdFilter_UserLevel;
            s = _MachineFactorSNIF_UserLevel;
            s = _MachineFactorVAC_UserLevel;
            s = _MinPressureSniffer_UserLevel;
            s = _MaxPressureSniffer_UserLevel;
            s = _MinPressureXLSniffer_UserLevel;
            s = _MaxPressureXLSniffer_UserLevel;
            s = _MinPressureAQMode_UserLevel;
            s = _MaxPressureAQMode_UserLevel;
            s = _TLexternSNIF_UserLevel;
            s = _TLexternVAC_UserLevel;
            s = _TLintern_UserLevel;

            // Level 2
            s = _TriggerMBARLS_UserLevel;

            // Level 4
            s = _Value500GOhm_UserLevel; 

            // Level 3
            s = _GasPercentage_UserLevel;
            s = _LeakrateLimitsVAC_UserLevel;
            s = _LeakrateLimitsSNIF_UserLevel;
            s = _IZero3TimeConstantH2_UserLevel;

            // Level 4
            s = _AmplifierControlLocation_UserLevel;
            s = _AmplifierRange_UserLevel;    
            s = _AmplifierAlternatingMonitoring_UserLevel;    
            s = _AmplifierTestAtCal_UserLevel;
            s = _AnodeVoltageM2_UserLevel;
            s = _AnodeVoltageM3_UserLevel;
            s = _AnodeVoltageM4_UserLevel;

            // Level 3
            s = _AnalogOutputsConfigIO_UserLevel;
            s = _AnalogOutputsScaleIO_UserLevel;
            s = _AnalogOutputsUpperExpIO_UserLevel;
            s = _CalibrationInquiry_UserLevel;
            s = _CalibrationMessages_UserLevel;

            // Level 2
            s = _CalMateMode_UserLevel;

            // Level 3
            s = _CathodeSelection_UserLevel;
            s = _CompatibilityMode_UserLevel;
            s = _SwitchInterfaceProtocol_UserLevel;
            s = _IOPLCInputConfig_UserLevel;
            s = _IOPLCOutputConfig_UserLevel;
            s = _EmissionOnOff_UserLevel;
            s = _FieldBusProfile_UserLevel;
            s = _LeakrateFilter_UserLevel;
            s = _FlowControl_UserLevel;
            s = _SearchMode_UserLevel;
            s = _SnifferZeroKeyEnable_UserLevel;
            s = _SnifferFlowKeyEnable_UserLevel;
            s = _SnifferLEDBrightness_UserLevel;
            s = _SnifferLEDAlarmConfig_UserLevel;
            s = _SnifferDetection_UserLevel;
            s = _SnifferBeep_UserLevel;
            s = _ProtocolIO_UserLevel;

            // Level 1
            s = _SpeakerVolume_UserLevel;
            s = _AudioAlarmType_UserLevel;

            // Level 3
            s = _MachineFactorStandby_UserLevel;
            s = _MaintenanceOnOff_UserLevel;
            s = _Mass_UserLevel;
            s = _MeasurementTime_UserLevel;
            s = _ZeroTimeAQ_UserLevel;
            s = _ChamberVolume_UserLevel;
            s = _Start_UserLevel;
            s = _TMPOnOff_UserLevel;
            s = _TMPSetFrequency_UserLevel;
            s = _TMPFanOutput_UserLevel;

            // Level 3
            s = _LeakUnitVac_UserLevel;
            s = _LeakUnitSnif_UserLevel;
            s = _PressureUnit_UserLevel;

            //Level 3
            s = _OperationMode_UserLevel;

            // Level 2
            s = _InternalTestleakOpCl_UserLevel;
            s = _GasballastMode_UserLevel;
            s = _ZeroOnOff_UserLevel;

            s = _ZeroWithStart_UserLevel;
            s = _ZeroMode_UserLevel;
            s = _ZeroModeEcoBoost_UserLevel;
            s = _ZeroTime_UserLevel;
            s = _VolumeUnitDisp_UserLevel;
            s = _EquivalenceGasFactorSNIF_UserLevel;
            s = _MolarMassEquivalenceGas_UserLevel;
            s = _WarningsShownAsErrors_UserLevel;
            s = _RangeDownDelay500GOhm_UserLevel;

            // Saves once for all repairs made above instead of once per key. The flag is cleared
            // afterwards, so a later call saves only if something changed again.
            if (m_WriteSettings)
            {
                WriteSettingsToXml();
                m_WriteSettings = false;
            }
        }

        /// <summary>
        /// Saves the whole collection and overwrites Settings.xml. It first copies
        /// EquivalenceGasList back into the EquiGas keys so that list edits are included. The
        /// output is configuration, then appSettings, then one add element per key with key and
        /// value attributes in collection order, which is the shape LoadSettingsFromXml reads back.
        /// Any exception shows a message box, and the method returns normally.
        /// </summary>
        public static void WriteSettingsToXml()
        {
            XmlWriter w = null;

            /* equivalence gas */
            WriteEquivalenceGasListToSettings();

            try
            {
                m_settingsPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                m_settingsPath += @"\Settings.xml";

                XmlWriterSettings sets = new XmlWriterSettings();
                sets.Indent = true;
                sets.IndentChars = "    ";
                // No XML declaration is written, so WriteStartDocument only opens the document.
                sets.OmitXmlDeclaration = true;
                w = XmlWriter.Create(m_settingsPath, sets);
               

                w.WriteStartDocument();
                w.WriteStartElement("configuration");
                w.WriteStartElement("appSettings");
                // Pairs GetKey(k) with Get(k) by index. For a key holding several values, Get(k)
                // yields them comma-joined, and they are written as one attribute value.
                for (int k = 0; k < m_settings.Count; k++)
                {
                    w.WriteStartElement("add");
                    w.WriteStartAttribute("key", string.Empty);
                    w.WriteString(m_settings.GetKey(k));
                    w.WriteEndAttribute();
                    w.WriteStartAttribute("value", string.Empty);
                    w.WriteString(m_settings.Get(k));
                    w.WriteEndAttribute();
                    w.WriteEndElement();            
                }
                w.WriteEndElement(); // end appSettings
                w.WriteEndElement(); // end configuration

                w.Close();
            }
            catch
            {
                // Shown for any exception raised while the file is created or written, whatever
                // its cause. The message text is fixed.
                FormMsg.ShowBox("Error", "Could not save settings (not enough memory). Please delete some recorder files from internal memory!", false, 0);
            }
        }

        /// <summary>
        /// Reset settings (setting file Settings.xml) to default values at first time the recorder has been started
        /// </summary>
        public static void ResetSettingsParameterToDefault(ParameterResetMode ParaResetMode)
        {
            // Values go through the public setters. They land in m_settings without validation and
            // without raising m_WriteSettings, and the final WriteSettingsToXml call persists
            // them. Access levels, FileNumber, OperationHour, TouchDisplayLocked, TouchCalibrated,
            // SMDFail, CU1000TestResult, UserLevel4 and FavoriteMode are not set here, so they
            // keep their values unless the favorites call changes them.
            DecadeCnt = 3;
            AutoScale = true;
            LogOrdinateScale = true;
            Q_t_graph = true;
            GraphShowValue = true;
            // 8 lies inside the 0 to 15 range the VolumeRC validator enforces and equals its
            // fallback.
            VolumeRC = 8;
            RecordData = false;       
            // Same value as the validator's fallback. It passes the next startup check only if
            // Program.time_values_backlight contains it.
            BacklightOffTime = 3600;

            TimeBase = 1;
            MemoryLocationUSB = true;

            PressureUnitDisp = 0;
            VolumeUnitDisp = 0;

            RecordInterval = 500; // ms
            // BackLightLevel scales this percentage to 0 to 255; here 100 * 255 / 100 = 255.
            BackLightLevel_Prz = 100; // %

            ShowWarnings = true;
            ShowCalRequest = true;
            ShowCalNote = true;

            // 1 is the lowest value TriggerIndex_Min allows and matches the validator default.
            // PeakHoldTime 5 below sits inside 2 to 20.
            TriggerIndex = 1;
            AudioFilter = false;
            AudioMode = 1;
            PeakHoldMode = false;
            PeakHoldTime = 5;

            // Rest user level
            UserLevel1 = "0000";
            UserLevel2 = "0000";
            // Only the three stored codes are reset. UserLevel4 is left as it is.
            UserLevel3 = "0000";

            // Same defaults as the three ErrorInfoLevel validators, 0, 1 and 2 respectively, all
            // within the 0 to 2 range.
            ErrorInfoLevel0 = 0;
            ErrorInfoLevel1 = 1;
            ErrorInfoLevel2 = 2;

            // Index 0 with four blank slots matches the validators' defaults. Each slot's numbers
            // below equal the fallbacks its validators use: molar mass 4.0, measuring gas mass 4,
            // percentage 100.0, both pressures 2.0 and viscosity 1.0.
            EquivalenceGasIndex = 0;
            EquiGas1_Name = "";
            EquiGas1_Molmass = 4.0f;
            EquiGas1_MeasuringGasMass = 4;
            EquiGas1_MeasuringGasPercentage = 100.0f;
            EquiGas1_PressureEquivalenceGas = 2.0f;
            EquiGas1_PressureMeasuringGas = 2.0f;
            EquiGas1_ViscosityFactor = 1.0f;
            EquiGas2_Name = "";
            EquiGas2_Molmass = 4.0f;
            EquiGas2_MeasuringGasMass = 4;
            EquiGas2_MeasuringGasPercentage = 100.0f;
            EquiGas2_PressureEquivalenceGas = 2.0f;
            EquiGas2_PressureMeasuringGas = 2.0f;
            EquiGas2_ViscosityFactor = 1.0f;
            EquiGas3_Name = "";
            EquiGas3_Molmass = 4.0f;
            EquiGas3_MeasuringGasMass = 4;
            EquiGas3_MeasuringGasPercentage = 100.0f;
            EquiGas3_PressureEquivalenceGas = 2.0f;
            EquiGas3_PressureMeasuringGas = 2.0f;
            EquiGas3_ViscosityFactor = 1.0f;
            EquiGas4_Name = "";
            EquiGas4_Molmass = 4.0f;
            EquiGas4_MeasuringGasMass = 4;
            EquiGas4_MeasuringGasPercentage = 100.0f;
            EquiGas4_PressureEquivalenceGas = 2.0f;
            EquiGas4_PressureMeasuringGas = 2.0f;
            EquiGas4_ViscosityFactor = 1.0f;

            // Must run before WriteSettingsToXml. That method first copies EquivalenceGasList back
            // over these keys, so without this refresh the old list contents would overwrite the
            // defaults just set.
            InitEquivalenceGasList();

            // The mode picks which compatibility set Favorite.SetFavoritesToDefault applies.
            // SET_VER2 and SET_VER1 use the same set. Only SET_VER1 and any value not listed also
            // reset both decade limits, both leak units and the language, and then call
            // StringRes.NewLanguage.
            switch (ParaResetMode)
            {
                case ParameterResetMode.SET_SL3000:
                    Favorite.SetFavoritesToDefault(Param.CompatibilityModeValues.CompMode_SL3000, false);
                    break;
                case ParameterResetMode.SET_AQ:
                    Favorite.SetFavoritesToDefault(Param.CompatibilityModeValues.CompMode_ACCU, false);
                    break;
                case ParameterResetMode.SET_AQ_2:
                    Favorite.SetFavoritesToDefault(Param.CompatibilityModeValues.CompMode_AQ_2, false);
                    break;
                case ParameterResetMode.SET_VER2:
                    Favorite.SetFavoritesToDefault(Param.CompatibilityModeValues.CompMode_LDS3000, false);
                    break;
                case ParameterResetMode.SET_VER1:
                default:
                    Favorite.SetFavoritesToDefault(Param.CompatibilityModeValues.CompMode_LDS3000, false);
                    // Zero for both decade limits also matches the validators' fallback, but it
                    // passes their range test at the next startup only if Param.DisplayLimit.Min
                    // is 0.
                    LowLimitDecade = 0;
                    HighLimitDecade = 0;
                    LeakUnitDispVAC = 0;
                    LeakUnitDispSNIF = 0;
                    Language = "en";
                    StringRes.NewLanguage(true);
                    break;

            }

            // Persists everything set above, including the gas keys that the list refresh rebuilt.
            WriteSettingsToXml();
        }

        /// <summary>
        /// Sets the stored _UserLevel keys back to fixed levels through the public setters and then
        /// saves. The compile-time levels behind UserLevel1_UserLevel to UserLevel3_UserLevel and
        /// the P3 and P4 properties are not stored, so they are unaffected. Value settings are not
        /// touched either.
        /// </summary>
        public static void ResetSettingsAccessToDefault()
        {
            LowLimitDecade_UserLevel = FormMain.UserLevel.LEVEL1_OPERATOR;
            HighLimitDecade_UserLevel = FormMain.UserLevel.LEVEL1_OPERATOR;
            DecadeCnt_UserLevel = FormMain.UserLevel.LEVEL1_OPERATOR;
            AutoScale_UserLevel = FormMain.UserLevel.LEVEL1_OPERATOR;
            LogOrdinateScale_UserLevel = FormMain.UserLevel.LEVEL1_OPERATOR;
            Q_t_graph_UserLevel = FormMain.UserLevel.LEVEL1_OPERATOR;
            GraphShowValue_UserLevel = FormMain.UserLevel.LEVEL1_OPERATOR;
            VolumeRC_UserLevel = FormMain.UserLevel.LEVEL1_OPERATOR;

            RecordData_UserLevel = FormMain.UserLevel.LEVEL1_OPERATOR;
            BacklightOffTime_UserLevel = FormMain.UserLevel.LEVEL1_OPERATOR;

            TimeBase_UserLevel = FormMain.UserLevel.LEVEL1_OPERATOR;
            MemoryLocationUSB_UserLevel = FormMain.UserLevel.LEVEL1_OPERATOR;

            LeakUnitDispVAC_UserLevel = FormMain.UserLevel.LEVEL1_OPERATOR;
            LeakUnitDispSNIF_UserLevel = FormMain.UserLevel.LEVEL1_OPERATOR;
            PressureUnitDisp_UserLevel = FormMain.UserLevel.LEVEL1_OPERATOR;
            VolumeUnitDisp_UserLevel = FormMain.UserLevel.LEVEL1_OPERATOR;

            RecordInterval_UserLevel = FormMain.UserLevel.LEVEL1_OPERATOR;
            BackLightLevel_UserLevel = FormMain.UserLevel.LEVEL1_OPERATOR;

            // Warning and calibration message switches start at supervisor level, while the graph
            // and display options above start at operator level.
            ShowWarnings_UserLevel = FormMain.UserLevel.LEVEL2_SUPERVISOR;
            ShowCalRequest_UserLevel = FormMain.UserLevel.LEVEL2_SUPERVISOR;
            ShowCalNote_UserLevel = FormMain.UserLevel.LEVEL2_SUPERVISOR;

            TriggerIndex_UserLevel = FormMain.UserLevel.LEVEL1_OPERATOR;
            AudioMode_UserLevel = FormMain.UserLevel.LEVEL1_OPERATOR;
            PeakHoldMode_UserLevel = FormMain.UserLevel.LEVEL1_OPERATOR;
            PeakHoldTime_UserLevel = FormMain.UserLevel.LEVEL1_OPERATOR;
            Language_UserLevel = FormMain.UserLevel.LEVEL1_OPERATOR;

            ErrorInfoLevel0_UserLevel = FormMain.UserLevel.LEVEL1_OPERATOR;
            ErrorInfoLevel1_UserLevel = FormMain.UserLevel.LEVEL1_OPERATOR;
            ErrorInfoLevel2_UserLevel = FormMain.UserLevel.LEVEL2_SUPERVISOR;

            EquivalenceGasIndex_UserLevel = FormMain.UserLevel.LEVEL1_OPERATOR;

            EquivalenceGas_UserLevel = FormMain.UserLevel.LEVEL2_SUPERVISOR;

            DateTime_UserLevel = FormMain.UserLevel.LEVEL2_SUPERVISOR;

            AutoStandbyInterval_UserLevel = FormMain.UserLevel.LEVEL3_INTEGRATOR;
            BusModulAddress_UserLevel = FormMain.UserLevel.LEVEL3_INTEGRATOR;

            CalibrationFactorSNIF_UserLevel = FormMain.UserLevel.LEVEL3_INTEGRATOR;
            CalibrationFactorXL_UserLevel = FormMain.UserLevel.LEVEL3_INTEGRATOR;
            CalibrationFactorVAC_UserLevel = FormMain.UserLevel.LEVEL3_INTEGRATOR;

            // The emission current and the 500 GOhm and amplifier items further down get
            // LEVEL4_SERVICE, the highest level this method assigns.
            EmissionSetCurrent_UserLevel = FormMain.UserLevel.LEVEL4_SERVICE;

            LeakrateThresholdFilter_UserLevel = FormMain.UserLevel.LEVEL3_INTEGRATOR;
            MachineFactorSNIF_UserLevel = FormMain.UserLevel.LEVEL3_INTEGRATOR;
            MachineFactorVAC_UserLevel = FormMain.UserLevel.LEVEL3_INTEGRATOR;
            MinPressureSniffer_UserLevel = FormMain.UserLevel.LEVEL3_INTEGRATOR;
            MaxPressureSniffer_UserLevel = FormMain.UserLevel.LEVEL3_INTEGRATOR;
            MinPressureXLSniffer_UserLevel = FormMain.UserLevel.LEVEL3_INTEGRATOR;
            MaxPressureXLSniffer_UserLevel = FormMain.UserLevel.LEVEL3_INTEGRATOR;
            MinPressureAQMode_UserLevel = FormMain.UserLevel.LEVEL3_INTEGRATOR;
            MaxPressureAQMode_UserLevel = FormMain.UserLevel.LEVEL3_INTEGRATOR;

            TLexternSNIF_UserLevel = FormMain.UserLevel.LEVEL3_INTEGRATOR;
            TLexternVAC_UserLevel = FormMain.UserLevel.LEVEL3_INTEGRATOR;
            TLintern_UserLevel = FormMain.UserLevel.LEVEL3_INTEGRATOR;

            TriggerMBARLS_UserLevel = FormMain.UserLevel.LEVEL2_SUPERVISOR;

            Value500GOhm_UserLevel = FormMain.UserLevel.LEVEL4_SERVICE;

            GasPercentage_UserLevel = FormMain.UserLevel.LEVEL3_INTEGRATOR;
            LeakrateLimitsVAC_UserLevel = FormMain.UserLevel.LEVEL3_INTEGRATOR;
            LeakrateLimitsSNIF_UserLevel = FormMain.UserLevel.LEVEL3_INTEGRATOR;
            IZero3TimeConstantH2_UserLevel = FormMain.UserLevel.LEVEL3_INTEGRATOR;

            AmplifierControlLocation_UserLevel = FormMain.UserLevel.LEVEL4_SERVICE;
            AmplifierRange_UserLevel = FormMain.UserLevel.LEVEL4_SERVICE;
            AmplifierAlternatingMonitoring_UserLevel = FormMain.UserLevel.LEVEL4_SERVICE;
            AmplifierTestAtCal_UserLevel = FormMain.UserLevel.LEVEL3_INTEGRATOR;

            AnodeVoltageM2_UserLevel = FormMain.UserLevel.LEVEL4_SERVICE;
            AnodeVoltageM3_UserLevel = FormMain.UserLevel.LEVEL4_SERVICE;
            AnodeVoltageM4_UserLevel = FormMain.UserLevel.LEVEL4_SERVICE;

            AnalogOutputsConfigIO_UserLevel = FormMain.UserLevel.LEVEL3_INTEGRATOR;
            AnalogOutputsScaleIO_UserLevel = FormMain.UserLevel.LEVEL3_INTEGRATOR;
            AnalogOutputsUpperExpIO_UserLevel = FormMain.UserLevel.LEVEL3_INTEGRATOR;
            CalibrationInquiry_UserLevel = FormMain.UserLevel.LEVEL3_INTEGRATOR;
            CalibrationMessages_UserLevel = FormMain.UserLevel.LEVEL3_INTEGRATOR;

            CalMateMode_UserLevel = FormMain.UserLevel.LEVEL2_SUPERVISOR;

            CathodeSelection_UserLevel = FormMain.UserLevel.LEVEL3_INTEGRATOR;
            CompatibilityMode_UserLevel = FormMain.UserLevel.LEVEL3_INTEGRATOR;
            SwitchInterfaceProtocol_UserLevel = FormMain.UserLevel.LEVEL3_INTEGRATOR;
            IOPLCInputConfig_UserLevel = FormMain.UserLevel.LEVEL3_INTEGRATOR;
            IOPLCOutputConfig_UserLevel = FormMain.UserLevel.LEVEL3_INTEGRATOR;
            EmissionOnOff_UserLevel = FormMain.UserLevel.LEVEL3_INTEGRATOR;
            FieldBusProfile_UserLevel = FormMain.UserLevel.LEVEL3_INTEGRATOR;
            LeakrateFilter_UserLevel = FormMain.UserLevel.LEVEL3_INTEGRATOR;

            FlowControl_UserLevel = FormMain.UserLevel.LEVEL2_SUPERVISOR;
            SearchMode_UserLevel = FormMain.UserLevel.LEVEL3_INTEGRATOR;

            SnifferZeroKeyEnable_UserLevel = FormMain.UserLevel.LEVEL3_INTEGRATOR;
            SnifferFlowKeyEnable_UserLevel = FormMain.UserLevel.LEVEL3_INTEGRATOR;
            SnifferLEDBrightness_UserLevel = FormMain.UserLevel.LEVEL3_INTEGRATOR;
            SnifferLEDAlarmConfig_UserLevel = FormMain.UserLevel.LEVEL3_INTEGRATOR;
            SnifferDetection_UserLevel = FormMain.UserLevel.LEVEL3_INTEGRATOR;
            SnifferBeep_UserLevel = FormMain.UserLevel.LEVEL3_INTEGRATOR;

            SpeakerVolume_UserLevel = FormMain.UserLevel.LEVEL1_OPERATOR;
            AudioAlarmType_UserLevel = FormMain.UserLevel.LEVEL1_OPERATOR;

            ProtocolIO_UserLevel = FormMain.UserLevel.LEVEL3_INTEGRATOR;
            MachineFactorStandby_UserLevel = FormMain.UserLevel.LEVEL3_INTEGRATOR;
            MaintenanceOnOff_UserLevel = FormMain.UserLevel.LEVEL3_INTEGRATOR;
            Mass_UserLevel = FormMain.UserLevel.LEVEL3_INTEGRATOR;
            MeasurementTime_UserLevel = FormMain.UserLevel.LEVEL2_SUPERVISOR;
            Start_UserLevel = FormMain.UserLevel.LEVEL2_SUPERVISOR;
            ZeroTimeAQ_UserLevel = FormMain.UserLevel.LEVEL2_SUPERVISOR;
            ChamberVolume_UserLevel = FormMain.UserLevel.LEVEL2_SUPERVISOR;
            TMPOnOff_UserLevel = FormMain.UserLevel.LEVEL3_INTEGRATOR;
            TMPSetFrequency_UserLevel = FormMain.UserLevel.LEVEL3_INTEGRATOR;
            TMPFanOutput_UserLevel = FormMain.UserLevel.LEVEL3_INTEGRATOR;

            LeakUnitVac_UserLevel = FormMain.UserLevel.LEVEL3_INTEGRATOR;
            LeakUnitSnif_UserLevel = FormMain.UserLevel.LEVEL3_INTEGRATOR;
            PressureUnit_UserLevel = FormMain.UserLevel.LEVEL3_INTEGRATOR;

            OperationMode_UserLevel = FormMain.UserLevel.LEVEL3_INTEGRATOR;

            InternalTestleakOpCl_UserLevel = FormMain.UserLevel.LEVEL2_SUPERVISOR;
            GasballastMode_UserLevel = FormMain.UserLevel.LEVEL2_SUPERVISOR;
            ZeroOnOff_UserLevel = FormMain.UserLevel.LEVEL2_SUPERVISOR;

            ZeroWithStart_UserLevel = FormMain.UserLevel.LEVEL3_INTEGRATOR;
            ZeroMode_UserLevel = FormMain.UserLevel.LEVEL3_INTEGRATOR;
            ZeroModeEcoBoost_UserLevel = FormMain.UserLevel.LEVEL3_INTEGRATOR;
            ZeroTime_UserLevel = FormMain.UserLevel.LEVEL3_INTEGRATOR;

            EquivalenceGasFactorSNIF_UserLevel = FormMain.UserLevel.LEVEL2_SUPERVISOR;
            MolarMassEquivalenceGas_UserLevel = FormMain.UserLevel.LEVEL2_SUPERVISOR;
            WarningsShownAsErrors_UserLevel = FormMain.UserLevel.LEVEL3_INTEGRATOR;
            RangeDownDelay500GOhm_UserLevel = FormMain.UserLevel.LEVEL3_INTEGRATOR;

            // Without this save the new levels exist only in memory until some later
            // WriteSettingsToXml call.
            WriteSettingsToXml();
        }

        // Method is used to check reading value to enable/disable validity checking
        // Read out value is returned
        // If not present default value is taken and written to settings xml file
        private static String UserLevelFromKey(string strKey, string strDefault)
        {
            // Three-stage repair shared by all _X_UserLevel getters. It adds the key if absent,
            // replaces the value if it does not parse as a byte, and replaces it if it is 5 or
            // more. Example: "7" parses but fails the range test and becomes strDefault; "abc" is
            // replaced at the parse test. Each repair raises m_WriteSettings. The result, given a
            // valid strDefault, is a byte 0 to 4, which the public level getters cast to
            // FormMain.UserLevel.
            string UserLevel = m_settings.Get(strKey);

            if (UserLevel == null)
            {// There is no key so we need a value
                UserLevel = strDefault;
                m_settings.Add(strKey, UserLevel);
                m_WriteSettings = true;
            }

            if (!Program.TryParseByte(UserLevel))
            {  // Reset to default since the value is not convertible
                UserLevel = strDefault;
                // Set, not Add, because the key already exists. Add would append a second value,
                // and Get would then return both joined by a comma.
                m_settings.Set(strKey, UserLevel);
                m_WriteSettings = true;
            }

            // The string reaching this Parse has passed the parse test above or been replaced by
            // strDefault.
            byte val = Byte.Parse(UserLevel);
            if (val >= 5)
            {// Invalide Value so we need one
                UserLevel = strDefault;
                m_settings.Set(strKey, UserLevel);
                m_WriteSettings = true;
            }

            return UserLevel;
        }


        /********************** Equivalence gas ***********************/
        public static void InitEquivalenceGasList()
        {
            /* empty the list */
            if (EquivalenceGasList == null)
            {
                // Allocated only once. Later calls reuse the same array and its slot objects, so
                // code holding a reference to the array sees the refreshed values.
                EquivalenceGasList = new UserEquivalenceGasInfo[EQUIVALENCE_GAS_LIST_SIZE];
            }

            // Existing slot objects are kept and cleared with Empty() before being refilled field
            // by field. Null slots get a new object.
            for (int k = 0; k < EquivalenceGasList.Length; k++)
            {
                if (EquivalenceGasList[k] == null)
                {
                    EquivalenceGasList[k] = new UserEquivalenceGasInfo();
                }
                else
                {
                    EquivalenceGasList[k].Empty();
                }
            }

            // Slot k takes the EquiGas(k+1) keys through the typed getters, which parse without
            // checking. The keys must therefore have been validated by InitSettingsXml or written
            // by the setters first. Example: the key EquiGas1_Molmass holding "4.0" becomes
            // EquivalenceGasMolmass 4.0f in slot 0. The fixed indices 0 to 3 require the array to
            // have at least four slots.
            EquivalenceGasList[0].EquivalenceGasName = Settings.EquiGas1_Name;
            EquivalenceGasList[0].EquivalenceGasMolmass = Settings.EquiGas1_Molmass;
            EquivalenceGasList[0].MeasuringGasMass = Settings.EquiGas1_MeasuringGasMass;
            EquivalenceGasList[0].MeasuringGasPercentage = Settings.EquiGas1_MeasuringGasPercentage;
            EquivalenceGasList[0].PressureEquivalenceGas = Settings.EquiGas1_PressureEquivalenceGas;
            EquivalenceGasList[0].PressureMeasuringGas = Settings.EquiGas1_PressureMeasuringGas;
            EquivalenceGasList[0].ViscosityFactor = Settings.EquiGas1_ViscosityFactor;

            EquivalenceGasList[1].EquivalenceGasName = Settings.EquiGas2_Name;
            EquivalenceGasList[1].EquivalenceGasMolmass = Settings.EquiGas2_Molmass;
            EquivalenceGasList[1].MeasuringGasMass = Settings.EquiGas2_MeasuringGasMass;
            EquivalenceGasList[1].MeasuringGasPercentage = Settings.EquiGas2_MeasuringGasPercentage;
            EquivalenceGasList[1].PressureEquivalenceGas = Settings.EquiGas2_PressureEquivalenceGas;
            EquivalenceGasList[1].PressureMeasuringGas = Settings.EquiGas2_PressureMeasuringGas;
            EquivalenceGasList[1].ViscosityFactor = Settings.EquiGas2_ViscosityFactor;

            EquivalenceGasList[2].EquivalenceGasName = Settings.EquiGas3_Name;
            EquivalenceGasList[2].EquivalenceGasMolmass = Settings.EquiGas3_Molmass;
            EquivalenceGasList[2].MeasuringGasMass = Settings.EquiGas3_MeasuringGasMass;
            EquivalenceGasList[2].MeasuringGasPercentage = Settings.EquiGas3_MeasuringGasPercentage;
            EquivalenceGasList[2].PressureEquivalenceGas = Settings.EquiGas3_PressureEquivalenceGas;
            EquivalenceGasList[2].PressureMeasuringGas = Settings.EquiGas3_PressureMeasuringGas;
            EquivalenceGasList[2].ViscosityFactor = Settings.EquiGas3_ViscosityFactor;

            EquivalenceGasList[3].EquivalenceGasName = Settings.EquiGas4_Name;
            EquivalenceGasList[3].EquivalenceGasMolmass = Settings.EquiGas4_Molmass;
            EquivalenceGasList[3].MeasuringGasMass = Settings.EquiGas4_MeasuringGasMass;
            EquivalenceGasList[3].MeasuringGasPercentage = Settings.EquiGas4_MeasuringGasPercentage;
            EquivalenceGasList[3].PressureEquivalenceGas = Settings.EquiGas4_PressureEquivalenceGas;
            EquivalenceGasList[3].PressureMeasuringGas = Settings.EquiGas4_PressureMeasuringGas;
            EquivalenceGasList[3].ViscosityFactor = Settings.EquiGas4_ViscosityFactor;
        }

        /// <summary>
        /// Inverse of InitEquivalenceGasList: copies slot k into the EquiGas(k+1) keys through the
        /// typed setters. Those setters format with ToString and check no ranges, so out-of-range
        /// list values are saved as they are and corrected only at the next startup validation.
        /// </summary>
        private static void WriteEquivalenceGasListToSettings()
        {
            if (EquivalenceGasList == null)
            {
                return;
            }
            // An array of any length other than 4 leaves the keys untouched, so its contents are
            // not saved.
            if (EquivalenceGasList.Length == 4)
            {
                // Names are copied without the 8-character cut that _EquiGas1_Name applies at
                // startup, so a longer name is saved in full and shortened on the next start.
                EquiGas1_Name = EquivalenceGasList[0].EquivalenceGasName;
                EquiGas1_Molmass = EquivalenceGasList[0].EquivalenceGasMolmass;
                EquiGas1_MeasuringGasMass = EquivalenceGasList[0].MeasuringGasMass;
                EquiGas1_MeasuringGasPercentage = EquivalenceGasList[0].MeasuringGasPercentage;
                EquiGas1_PressureEquivalenceGas = EquivalenceGasList[0].PressureEquivalenceGas;
                EquiGas1_PressureMeasuringGas = EquivalenceGasList[0].PressureMeasuringGas;
                EquiGas1_ViscosityFactor = EquivalenceGasList[0].ViscosityFactor;

                EquiGas2_Name = EquivalenceGasList[1].EquivalenceGasName;
                EquiGas2_Molmass = EquivalenceGasList[1].EquivalenceGasMolmass;
                EquiGas2_MeasuringGasMass = EquivalenceGasList[1].MeasuringGasMass;
                EquiGas2_MeasuringGasPercentage = EquivalenceGasList[1].MeasuringGasPercentage;
                EquiGas2_PressureEquivalenceGas = EquivalenceGasList[1].PressureEquivalenceGas;
                EquiGas2_PressureMeasuringGas = EquivalenceGasList[1].PressureMeasuringGas;
                EquiGas2_ViscosityFactor = EquivalenceGasList[1].ViscosityFactor;

                EquiGas3_Name = EquivalenceGasList[2].EquivalenceGasName;
                EquiGas3_Molmass = EquivalenceGasList[2].EquivalenceGasMolmass;
                EquiGas3_MeasuringGasMass = EquivalenceGasList[2].MeasuringGasMass;
                EquiGas3_MeasuringGasPercentage = EquivalenceGasList[2].MeasuringGasPercentage;
                EquiGas3_PressureEquivalenceGas = EquivalenceGasList[2].PressureEquivalenceGas;
                EquiGas3_PressureMeasuringGas = EquivalenceGasList[2].PressureMeasuringGas;
                EquiGas3_ViscosityFactor = EquivalenceGasList[2].ViscosityFactor;

                EquiGas4_Name = EquivalenceGasList[3].EquivalenceGasName;
                EquiGas4_Molmass = EquivalenceGasList[3].EquivalenceGasMolmass;
                EquiGas4_MeasuringGasMass = EquivalenceGasList[3].MeasuringGasMass;
                EquiGas4_MeasuringGasPercentage = EquivalenceGasList[3].MeasuringGasPercentage;
                EquiGas4_PressureEquivalenceGas = EquivalenceGasList[3].PressureEquivalenceGas;
                EquiGas4_PressureMeasuringGas = EquivalenceGasList[3].PressureMeasuringGas;
                EquiGas4_ViscosityFactor = EquivalenceGasList[3].ViscosityFactor;
            }
        }

        // name of key
        public static string EquivalenceGasIndex_Name { get { return "EquivalenceGasIndex"; } }
        // access rights
        private static string _EquivalenceGasIndex_UserLevel
        {
            // Creates or repairs the key EquivalenceGasIndex_UserLevel, falling back to the byte
            // value of LEVEL1_OPERATOR.
            get
            {
                string key = "EquivalenceGasIndex_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL1_OPERATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        /// <summary>
        /// Casts the stored byte straight to FormMain.UserLevel. The setter stores the level's byte
        /// value as decimal text. A level set here is checked for the 0 to 4 range only on the next
        /// startup; the same holds for every public _UserLevel property below.
        /// </summary>
        public static FormMain.UserLevel EquivalenceGasIndex_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["EquivalenceGasIndex_UserLevel"]); } set { m_settings["EquivalenceGasIndex_UserLevel"] = ((byte)value).ToString(); } }
        // limits
        public static sbyte EquivalenceGasIndex_Min { get { return -1; } }
        /// <summary>
        /// The accepted index range is -1 through 4. The validator falls back to 0 outside it.
        /// </summary>
        public static sbyte EquivalenceGasIndex_Max { get { return 4; } }
        // the value itself
        public static sbyte EquivalenceGasIndex { get { return SByte.Parse(m_settings[EquivalenceGasIndex_Name]); } set { m_settings[EquivalenceGasIndex_Name] = value.ToString(); } }
        // check if result is within a valid range
        // Return the stored value
        private static string _EquivalenceGasIndex
        {
            get
            {
                // The key used here is the text EquivalenceGasIndex_Name returns, the same key the
                // public property reads. Example: "5" parses as sbyte 5, exceeds
                // EquivalenceGasIndex_Max and becomes "0"; "-1" is kept.
                string EquivalenceGasIndex_value = m_settings.Get("EquivalenceGasIndex");
                if (EquivalenceGasIndex_value == null)
                {// There is no key so we need a value
                    EquivalenceGasIndex_value = "0";
                    m_settings.Add("EquivalenceGasIndex", EquivalenceGasIndex_value);
                    m_WriteSettings = true;
                }
                if (!Program.TryParseSByte(EquivalenceGasIndex_value))
                {  // Reset to default since the value is not convertible
                    EquivalenceGasIndex_value = "0";
                    m_settings.Set("EquivalenceGasIndex", EquivalenceGasIndex_value);
                    m_WriteSettings = true;
                }
                // The Parse below runs only on text that passed TryParseSByte or was replaced by
                // "0".
                sbyte value = SByte.Parse(EquivalenceGasIndex_value);
                if (value < EquivalenceGasIndex_Min || value > EquivalenceGasIndex_Max)
                {
                    EquivalenceGasIndex_value = "0";
                    m_settings.Set("EquivalenceGasIndex", EquivalenceGasIndex_value);
                    m_WriteSettings = true;
                }
                return EquivalenceGasIndex_value;
            }
        }

        private static string _EquivalenceGas_UserLevel
        {
            // Creates or repairs EquivalenceGas_UserLevel, falling back to LEVEL2_SUPERVISOR. It
            // is one access key shared by all four gas slots' stored fields.
            get
            {
                string key = "EquivalenceGas_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL2_SUPERVISOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel EquivalenceGas_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["EquivalenceGas_UserLevel"]); } set { m_settings["EquivalenceGas_UserLevel"] = ((byte)value).ToString(); } }
        // name of key
        public static string EquivalenceGas_Name { get { return "EquivalenceGasName"; } }
        //pressure
        public static float EquivalenceGasPressure_Min { get { return 1.10f; } }
        /// <summary>
        /// The pressure bounds 1.10 to 199.9 apply to both pressure fields of all four slots.
        /// Outside them the validators reset the value to 2.0.
        /// </summary>
        public static float EquivalenceGasPressure_Max { get { return 199.9f; } }
        //viscosity
        public static float EquivalenceGasViscosityFactor_Min { get { return 0.1f; } }
        /// <summary>
        /// The viscosity bounds 0.1 to 9.999 apply to all four slots. Outside them the validators
        /// reset the value to 1.0.
        /// </summary>
        public static float EquivalenceGasViscosityFactor_Max { get { return 9.999f; } }


        /// <summary>
        /// The setter imposes no length limit. The 8-character cut happens only in _EquiGas1_Name
        /// during startup validation.
        /// </summary>
        public static String EquiGas1_Name { get { return m_settings["EquiGas1_Name"]; } set { m_settings["EquiGas1_Name"] = value; } }
        // check if result is within a valid range
        // Return the stored value
        private static string _EquiGas1_Name
        {
            get
            {
                // Example: a stored name of ten characters, "ABCDEFGHIJ", is cut to "ABCDEFGH" and
                // written back. Names of eight characters or fewer are kept as they are.
                string EquiGas1_Name = m_settings.Get("EquiGas1_Name");
                if (EquiGas1_Name == null)
                {// There is no key so we need a value
                    EquiGas1_Name = "";
                    m_settings.Add("EquiGas1_Name", EquiGas1_Name);
                    m_WriteSettings = true;
                }
                if (EquiGas1_Name.Length > 8)
                {
                    EquiGas1_Name = EquiGas1_Name.Substring(0, 8);
                    m_settings.Set("EquiGas1_Name", EquiGas1_Name);
                    m_WriteSettings = true;
                }
                return EquiGas1_Name;
            }
        }
        /// <summary>
        /// Formats with float.ToString and parses with Single.Parse, both using the current
        /// culture, so the decimal separator in the file follows that culture. The other float gas
        /// properties behave the same way.
        /// </summary>
        public static float EquiGas1_Molmass { get { return Single.Parse(m_settings["EquiGas1_Molmass"]); } set { m_settings["EquiGas1_Molmass"] = value.ToString(); } }
        // check if result is within a valid range
        // Return the stored value
        private static string _EquiGas1_Molmass
        {
            get
            {
                // Only a lower bound exists. Values below 2.0 revert to 4.0, and any larger
                // parseable value is kept. The default text comes from the {0:F1} format, one
                // decimal place, such as "4.0" in a culture that uses a point.
                string EquiGas1_Molmass = m_settings.Get("EquiGas1_Molmass");
                if (EquiGas1_Molmass == null)
                {// There is no key so we need a value
                    EquiGas1_Molmass = String.Format("{0:F1}", 4.0f);
                    m_settings.Add("EquiGas1_Molmass", EquiGas1_Molmass);
                    m_WriteSettings = true;
                }
                if (!Program.TryParseFloat(EquiGas1_Molmass))
                {  // Reset to default since the value is not convertible
                    EquiGas1_Molmass = String.Format("{0:F1}", 4.0f);
                    m_settings.Set("EquiGas1_Molmass", EquiGas1_Molmass);
                    m_WriteSettings = true;
                }
                float value = Single.Parse(EquiGas1_Molmass);
                if (value < 2.0f)
                {
                    EquiGas1_Molmass = String.Format("{0:F1}", 4.0f);
                    m_settings.Set("EquiGas1_Molmass", EquiGas1_Molmass);
                    m_WriteSettings = true;
                }
                return EquiGas1_Molmass;
            }
        }
        /// <summary>
        /// Byte-valued; reading fails in Byte.Parse if the text has been set outside 0 to 255 by
        /// other means.
        /// </summary>
        public static byte EquiGas1_MeasuringGasMass { get { return Byte.Parse(m_settings["EquiGas1_MeasuringGasMass"]); } set { m_settings["EquiGas1_MeasuringGasMass"] = value.ToString(); } }
        // check if result is within a valid range
        // Return the stored value
        private static string _EquiGas1_MeasuringGasMass
        {
            get
            {
                // Accepted range is 2 to 4 inclusive. Example: "3" stays, while "1" or "5" revert
                // to "4".
                string EquiGas1_MeasuringGasMass = m_settings.Get("EquiGas1_MeasuringGasMass");
                if (EquiGas1_MeasuringGasMass == null)
                {// There is no key so we need a value
                    EquiGas1_MeasuringGasMass = "4";
                    m_settings.Add("EquiGas1_MeasuringGasMass", EquiGas1_MeasuringGasMass);
                    m_WriteSettings = true;
                }
                if (!Program.TryParseByte(EquiGas1_MeasuringGasMass))
                {  // Reset to default since the value is not convertible
                    EquiGas1_MeasuringGasMass = "4";
                    m_settings.Set("EquiGas1_MeasuringGasMass", EquiGas1_MeasuringGasMass);
                    m_WriteSettings = true;
                }
                byte value = Byte.Parse(EquiGas1_MeasuringGasMass);
                if (value < 2 || value > 4)
                {
                    EquiGas1_MeasuringGasMass = "4";
                    m_settings.Set("EquiGas1_MeasuringGasMass", EquiGas1_MeasuringGasMass);
                    m_WriteSettings = true;
                }
                return EquiGas1_MeasuringGasMass;
            }
        }
        /// <summary>
        /// Percentage share stored as float text; the validator keeps it between 0.1 and 100.0.
        /// </summary>
        public static float EquiGas1_MeasuringGasPercentage { get { return Single.Parse(m_settings["EquiGas1_MeasuringGasPercentage"]); } set { m_settings["EquiGas1_MeasuringGasPercentage"] = value.ToString(); } }
        // check if result is within a valid range
        // Return the stored value
        private static string _EquiGas1_MeasuringGasPercentage
        {
            get
            {
                // Example: "0.05" or "150" revert to 100.0, while "0.1" and "100" are kept because
                // the bounds are inclusive.
                string EquiGas1_MeasuringGasPercentage = m_settings.Get("EquiGas1_MeasuringGasPercentage");
                if (EquiGas1_MeasuringGasPercentage == null)
                {// There is no key so we need a value
                    EquiGas1_MeasuringGasPercentage = String.Format("{0:F1}", 100.0f);
                    m_settings.Add("EquiGas1_MeasuringGasPercentage", EquiGas1_MeasuringGasPercentage);
                    m_WriteSettings = true;
                }
                if (!Program.TryParseFloat(EquiGas1_MeasuringGasPercentage))
                {  // Reset to default since the value is not convertible
                    EquiGas1_MeasuringGasPercentage = String.Format("{0:F1}", 100.0f);
                    m_settings.Set("EquiGas1_MeasuringGasPercentage", EquiGas1_MeasuringGasPercentage);
                    m_WriteSettings = true;
                }
                float value = Single.Parse(EquiGas1_MeasuringGasPercentage);
                if (value < 0.1f || value > 100.0f)
                {
                    EquiGas1_MeasuringGasPercentage = String.Format("{0:F1}", 100.0f);
                    m_settings.Set("EquiGas1_MeasuringGasPercentage", EquiGas1_MeasuringGasPercentage);
                    m_WriteSettings = true;
                }
                return EquiGas1_MeasuringGasPercentage;
            }
        }
        /// <summary>
        /// Float text; its bounds come from EquivalenceGasPressure_Min and
        /// EquivalenceGasPressure_Max rather than literals.
        /// </summary>
        public static float EquiGas1_PressureEquivalenceGas { get { return Single.Parse(m_settings["EquiGas1_PressureEquivalenceGas"]); } set { m_settings["EquiGas1_PressureEquivalenceGas"] = value.ToString(); } }
        // check if result is within a valid range
        // Return the stored value
        private static string _EquiGas1_PressureEquivalenceGas
        {
            get
            {
                // Example: "0.5" is below 1.10 and reverts to 2.0; "199.9" equals the maximum and
                // stays.
                string EquiGas1_PressureEquivalenceGas = m_settings.Get("EquiGas1_PressureEquivalenceGas");
                if (EquiGas1_PressureEquivalenceGas == null)
                {// There is no key so we need a value
                    EquiGas1_PressureEquivalenceGas = String.Format("{0:F1}", 2.0f);
                    m_settings.Add("EquiGas1_PressureEquivalenceGas", EquiGas1_PressureEquivalenceGas);
                    m_WriteSettings = true;
                }
                if (!Program.TryParseFloat(EquiGas1_PressureEquivalenceGas))
                {  // Reset to default since the value is not convertible
                    EquiGas1_PressureEquivalenceGas = String.Format("{0:F1}", 2.0f);
                    m_settings.Set("EquiGas1_PressureEquivalenceGas", EquiGas1_PressureEquivalenceGas);
                    m_WriteSettings = true;
                }
                float value = Single.Parse(EquiGas1_PressureEquivalenceGas);
                if (value < EquivalenceGasPressure_Min || value > EquivalenceGasPressure_Max)
                {
                    EquiGas1_PressureEquivalenceGas = String.Format("{0:F1}", 2.0f);
                    m_settings.Set("EquiGas1_PressureEquivalenceGas", EquiGas1_PressureEquivalenceGas);
                    m_WriteSettings = true;
                }
                return EquiGas1_PressureEquivalenceGas;
            }
        }
        /// <summary>
        /// Second pressure field of slot 1, checked against the same bounds as the first.
        /// </summary>
        public static float EquiGas1_PressureMeasuringGas { get { return Single.Parse(m_settings["EquiGas1_PressureMeasuringGas"]); } set { m_settings["EquiGas1_PressureMeasuringGas"] = value.ToString(); } }
        // check if result is within a valid range
        // Return the stored value
        private static string _EquiGas1_PressureMeasuringGas
        {
            get
            {
                // Same rules as the pressure above. Example: "250" exceeds 199.9 and reverts to
                // 2.0.
                string EquiGas1_PressureMeasuringGas = m_settings.Get("EquiGas1_PressureMeasuringGas");
                if (EquiGas1_PressureMeasuringGas == null)
                {// There is no key so we need a value
                    EquiGas1_PressureMeasuringGas = String.Format("{0:F1}", 2.0f);
                    m_settings.Add("EquiGas1_PressureMeasuringGas", EquiGas1_PressureMeasuringGas);
                    m_WriteSettings = true;
                }
                if (!Program.TryParseFloat(EquiGas1_PressureMeasuringGas))
                {  // Reset to default since the value is not convertible
                    EquiGas1_PressureMeasuringGas = String.Format("{0:F1}", 2.0f);
                    m_settings.Set("EquiGas1_PressureMeasuringGas", EquiGas1_PressureMeasuringGas);
                    m_WriteSettings = true;
                }
                float value = Single.Parse(EquiGas1_PressureMeasuringGas);
                if (value < EquivalenceGasPressure_Min || value > EquivalenceGasPressure_Max)
                {
                    EquiGas1_PressureMeasuringGas = String.Format("{0:F1}", 2.0f);
                    m_settings.Set("EquiGas1_PressureMeasuringGas", EquiGas1_PressureMeasuringGas);
                    m_WriteSettings = true;
                }
                return EquiGas1_PressureMeasuringGas;
            }
        }
        /// <summary>
        /// Float text bounded by the EquivalenceGasViscosityFactor limits.
        /// </summary>
        public static float EquiGas1_ViscosityFactor { get { return Single.Parse(m_settings["EquiGas1_ViscosityFactor"]); } set { m_settings["EquiGas1_ViscosityFactor"] = value.ToString(); } }
        // check if result is within a valid range
        // Return the stored value
        private static string _EquiGas1_ViscosityFactor
        {
            get
            {
                // Example: "10" exceeds 9.999 and reverts to 1.0; "0.1" equals the minimum and
                // stays.
                string EquiGas1_ViscosityFactor = m_settings.Get("EquiGas1_ViscosityFactor");
                if (EquiGas1_ViscosityFactor == null)
                {// There is no key so we need a value
                    EquiGas1_ViscosityFactor = String.Format("{0:F1}", 1.0f);
                    m_settings.Add("EquiGas1_ViscosityFactor", EquiGas1_ViscosityFactor);
                    m_WriteSettings = true;
                }
                if (!Program.TryParseFloat(EquiGas1_ViscosityFactor))
                {  // Reset to default since the value is not convertible
                    EquiGas1_ViscosityFactor = String.Format("{0:F1}", 1.0f);
                    m_settings.Set("EquiGas1_ViscosityFactor", EquiGas1_ViscosityFactor);
                    m_WriteSettings = true;
                }
                float value = Single.Parse(EquiGas1_ViscosityFactor);
                if (value < EquivalenceGasViscosityFactor_Min || value > EquivalenceGasViscosityFactor_Max)
                {
                    EquiGas1_ViscosityFactor = String.Format("{0:F1}", 1.0f);
                    m_settings.Set("EquiGas1_ViscosityFactor", EquiGas1_ViscosityFactor);
                    m_WriteSettings = true;
                }
                return EquiGas1_ViscosityFactor;
            }
        }

        /// <summary>
        /// Slot 2 name, read into EquivalenceGasList[1]. Like slot 1, the setter imposes no length
        /// limit.
        /// </summary>
        public static String EquiGas2_Name { get { return m_settings["EquiGas2_Name"]; } set { m_settings["EquiGas2_Name"] = value; } }
        // check if result is within a valid range
        // Return the stored value
        private static string _EquiGas2_Name
        {
            get
            {
                // Same rules as slot 1: the default is blank, and longer names are cut to eight
                // characters and written back.
                string EquiGas2_Name = m_settings.Get("EquiGas2_Name");
                if (EquiGas2_Name == null)
                {// There is no key so we need a value
                    EquiGas2_Name = "";
                    m_settings.Add("EquiGas2_Name", EquiGas2_Name);
                    m_WriteSettings = true;
                }
                if (EquiGas2_Name.Length > 8)
                {
                    EquiGas2_Name = EquiGas2_Name.Substring(0, 8);
                    m_settings.Set("EquiGas2_Name", EquiGas2_Name);
                    m_WriteSettings = true;
                }
                return EquiGas2_Name;
            }
        }
        public static float EquiGas2_Molmass { get { return Single.Parse(m_settings["EquiGas2_Molmass"]); } set { m_settings["EquiGas2_Molmass"] = value.ToString(); } }
        // check if result is within a valid range
        // Return the stored value
        private static string _EquiGas2_Molmass
        {
            get
            {
                // Same rule as slot 1: below 2.0 reverts to 4.0, with no upper limit.
                string EquiGas2_Molmass = m_settings.Get("EquiGas2_Molmass");
                if (EquiGas2_Molmass == null)
                {// There is no key so we need a value
                    EquiGas2_Molmass = String.Format("{0:F1}", 4.0f);
                    m_settings.Add("EquiGas2_Molmass", EquiGas2_Molmass);
                    m_WriteSettings = true;
                }
                if (!Program.TryParseFloat(EquiGas2_Molmass))
                {  // Reset to default since the value is not convertible
                    EquiGas2_Molmass = String.Format("{0:F1}", 4.0f);
                    m_settings.Set("EquiGas2_Molmass", EquiGas2_Molmass);
                    m_WriteSettings = true;
                }
                float value = Single.Parse(EquiGas2_Molmass);
                if (value < 2.0f)
                {
                    EquiGas2_Molmass = String.Format("{0:F1}", 4.0f);
                    m_settings.Set("EquiGas2_Molmass", EquiGas2_Molmass);
                    m_WriteSettings = true;
                }
                return EquiGas2_Molmass;
            }
        }
        public static byte EquiGas2_MeasuringGasMass { get { return Byte.Parse(m_settings["EquiGas2_MeasuringGasMass"]); } set { m_settings["EquiGas2_MeasuringGasMass"] = value.ToString(); } }
        // check if result is within a valid range
        // Return the stored value
        private static string _EquiGas2_MeasuringGasMass
        {
            get
            {
                // Same rule as slot 1: only 2, 3 or 4 are kept, anything else becomes "4".
                string EquiGas2_MeasuringGasMass = m_settings.Get("EquiGas2_MeasuringGasMass");
                if (EquiGas2_MeasuringGasMass == null)
                {// There is no key so we need a value
                    EquiGas2_MeasuringGasMass = "4";
                    m_settings.Add("EquiGas2_MeasuringGasMass", EquiGas2_MeasuringGasMass);
                    m_WriteSettings = true;
                }
                if (!Program.TryParseByte(EquiGas2_MeasuringGasMass))
                {  // Reset to default since the value is not convertible
                    EquiGas2_MeasuringGasMass = "4";
                    m_settings.Set("EquiGas2_MeasuringGasMass", EquiGas2_MeasuringGasMass);
                    m_WriteSettings = true;
                }
                byte value = Byte.Parse(EquiGas2_MeasuringGasMass);
                if (value < 2 || value > 4)
                {
                    EquiGas2_MeasuringGasMass = "4";
                    m_settings.Set("EquiGas2_MeasuringGasMass", EquiGas2_MeasuringGasMass);
                    m_WriteSettings = true;
                }
                return EquiGas2_MeasuringGasMass;
            }
        }
        public static float EquiGas2_MeasuringGasPercentage { get { return Single.Parse(m_settings["EquiGas2_MeasuringGasPercentage"]); } set { m_settings["EquiGas2_MeasuringGasPercentage"] = value.ToString(); } }
        // check if result is within a valid range
        // Return the stored value
        private static string _EquiGas2_MeasuringGasPercentage
        {
            get
            {
                // Same rule as slot 1: the range is 0.1 to 100.0, with a fallback of 100.0.
                string EquiGas2_MeasuringGasPercentage = m_settings.Get("EquiGas2_MeasuringGasPercentage");
                if (EquiGas2_MeasuringGasPercentage == null)
                {// There is no key so we need a value
                    EquiGas2_MeasuringGasPercentage = String.Format("{0:F1}", 100.0f);
                    m_settings.Add("EquiGas2_MeasuringGasPercentage", EquiGas2_MeasuringGasPercentage);
                    m_WriteSettings = true;
                }
                if (!Program.TryParseFloat(EquiGas2_MeasuringGasPercentage))
                {  // Reset to default since the value is not convertible
                    EquiGas2_MeasuringGasPercentage = String.Format("{0:F1}", 100.0f);
                    m_settings.Set("EquiGas2_MeasuringGasPercentage", EquiGas2_MeasuringGasPercentage);
                    m_WriteSettings = true;
                }
                float value = Single.Parse(EquiGas2_MeasuringGasPercentage);
                if (value < 0.1f || value > 100.0f)
                {
                    EquiGas2_MeasuringGasPercentage = String.Format("{0:F1}", 100.0f);
                    m_settings.Set("EquiGas2_MeasuringGasPercentage", EquiGas2_MeasuringGasPercentage);
                    m_WriteSettings = true;
                }
                return EquiGas2_MeasuringGasPercentage;
            }
        }
        public static float EquiGas2_PressureEquivalenceGas { get { return Single.Parse(m_settings["EquiGas2_PressureEquivalenceGas"]); } set { m_settings["EquiGas2_PressureEquivalenceGas"] = value.ToString(); } }
        // check if result is within a valid range
        // Return the stored value
        private static string _EquiGas2_PressureEquivalenceGas
        {
            get
            {
                // Same rule as slot 1: the range is 1.10 to 199.9, with a fallback of 2.0.
                string EquiGas2_PressureEquivalenceGas = m_settings.Get("EquiGas2_PressureEquivalenceGas");
                if (EquiGas2_PressureEquivalenceGas == null)
                {// There is no key so we need a value
                    EquiGas2_PressureEquivalenceGas = String.Format("{0:F1}", 2.0f);
                    m_settings.Add("EquiGas2_PressureEquivalenceGas", EquiGas2_PressureEquivalenceGas);
                    m_WriteSettings = true;
                }
                if (!Program.TryParseFloat(EquiGas2_PressureEquivalenceGas))
                {  // Reset to default since the value is not convertible
                    EquiGas2_PressureEquivalenceGas = String.Format("{0:F1}", 2.0f);
                    m_settings.Set("EquiGas2_PressureEquivalenceGas", EquiGas2_PressureEquivalenceGas);
                    m_WriteSettings = true;
                }
                float value = Single.Parse(EquiGas2_PressureEquivalenceGas);
                if (value < EquivalenceGasPressure_Min || value > EquivalenceGasPressure_Max)
                {
                    EquiGas2_PressureEquivalenceGas = String.Format("{0:F1}", 2.0f);
                    m_settings.Set("EquiGas2_PressureEquivalenceGas", EquiGas2_PressureEquivalenceGas);
                    m_WriteSettings = true;
                }
                return EquiGas2_PressureEquivalenceGas;
            }
        }
        public static float EquiGas2_PressureMeasuringGas { get { return Single.Parse(m_settings["EquiGas2_PressureMeasuringGas"]); } set { m_settings["EquiGas2_PressureMeasuringGas"] = value.ToString(); } }
        // check if result is within a valid range
        // Return the stored value
        private static string _EquiGas2_PressureMeasuringGas
        {
            get
            {
                // Same rule as slot 1: the range is 1.10 to 199.9, with a fallback of 2.0.
                string EquiGas2_PressureMeasuringGas = m_settings.Get("EquiGas2_PressureMeasuringGas");
                if (EquiGas2_PressureMeasuringGas == null)
                {// There is no key so we need a value
                    EquiGas2_PressureMeasuringGas = String.Format("{0:F1}", 2.0f);
                    m_settings.Add("EquiGas2_PressureMeasuringGas", EquiGas2_PressureMeasuringGas);
                    m_WriteSettings = true;
                }
                if (!Program.TryParseFloat(EquiGas2_PressureMeasuringGas))
                {  // Reset to default since the value is not convertible
                    EquiGas2_PressureMeasuringGas = String.Format("{0:F1}", 2.0f);
                    m_settings.Set("EquiGas2_PressureMeasuringGas", EquiGas2_PressureMeasuringGas);
                    m_WriteSettings = true;
                }
                float value = Single.Parse(EquiGas2_PressureMeasuringGas);
                if (value < EquivalenceGasPressure_Min || value > EquivalenceGasPressure_Max)
                {
                    EquiGas2_PressureMeasuringGas = String.Format("{0:F1}", 2.0f);
                    m_settings.Set("EquiGas2_PressureMeasuringGas", EquiGas2_PressureMeasuringGas);
                    m_WriteSettings = true;
                }
                return EquiGas2_PressureMeasuringGas;
            }
        }
        public static float EquiGas2_ViscosityFactor { get { return Single.Parse(m_settings["EquiGas2_ViscosityFactor"]); } set { m_settings["EquiGas2_ViscosityFactor"] = value.ToString(); } }
        // check if result is within a valid range
        // Return the stored value
        private static string _EquiGas2_ViscosityFactor
        {
            get
            {
                // Same rule as slot 1: the range is 0.1 to 9.999, with a fallback of 1.0.
                string EquiGas2_ViscosityFactor = m_settings.Get("EquiGas2_ViscosityFactor");
                if (EquiGas2_ViscosityFactor == null)
                {// There is no key so we need a value
                    EquiGas2_ViscosityFactor = String.Format("{0:F1}", 1.0f);
                    m_settings.Add("EquiGas2_ViscosityFactor", EquiGas2_ViscosityFactor);
                    m_WriteSettings = true;
                }
                if (!Program.TryParseFloat(EquiGas2_ViscosityFactor))
                {  // Reset to default since the value is not convertible
                    EquiGas2_ViscosityFactor = String.Format("{0:F1}", 1.0f);
                    m_settings.Set("EquiGas2_ViscosityFactor", EquiGas2_ViscosityFactor);
                    m_WriteSettings = true;
                }
                float value = Single.Parse(EquiGas2_ViscosityFactor);
                if (value < EquivalenceGasViscosityFactor_Min || value > EquivalenceGasViscosityFactor_Max)
                {
                    EquiGas2_ViscosityFactor = String.Format("{0:F1}", 1.0f);
                    m_settings.Set("EquiGas2_ViscosityFactor", EquiGas2_ViscosityFactor);
                    m_WriteSettings = true;
                }
                return EquiGas2_ViscosityFactor;
            }
        }

        /// <summary>
        /// Slot 3 name, read into EquivalenceGasList[2].
        /// </summary>
        public static String EquiGas3_Name { get { return m_settings["EquiGas3_Name"]; } set { m_settings["EquiGas3_Name"] = value; } }
        // check if result is within a valid range
        // Return the stored value
        private static string _EquiGas3_Name
        {
            get
            {
                // Same rules as slot 1: the default is blank, and names are cut to eight
                // characters.
                string EquiGas3_Name = m_settings.Get("EquiGas3_Name");
                if (EquiGas3_Name == null)
                {// There is no key so we need a value
                    EquiGas3_Name = "";
                    m_settings.Add("EquiGas3_Name", EquiGas3_Name);
                    m_WriteSettings = true;
                }
                if (EquiGas3_Name.Length > 8)
                {
                    EquiGas3_Name = EquiGas3_Name.Substring(0, 8);
                    m_settings.Set("EquiGas3_Name", EquiGas3_Name);
                    m_WriteSettings = true;
                }
                return EquiGas3_Name;
            }
        }
        public static float EquiGas3_Molmass { get { return Single.Parse(m_settings["EquiGas3_Molmass"]); } set { m_settings["EquiGas3_Molmass"] = value.ToString(); } }
        // check if result is within a valid range
        // Return the stored value
        private static string _EquiGas3_Molmass
        {
            get
            {
                // Same rule as slot 1: below 2.0 reverts to 4.0.
                string EquiGas3_Molmass = m_settings.Get("EquiGas3_Molmass");
                if (EquiGas3_Molmass == null)
                {// There is no key so we need a value
                    EquiGas3_Molmass = String.Format("{0:F1}", 4.0f);
                    m_settings.Add("EquiGas3_Molmass", EquiGas3_Molmass);
                    m_WriteSettings = true;
                }
                if (!Program.TryParseFloat(EquiGas3_Molmass))
                {  // Reset to default since the value is not convertible
                    EquiGas3_Molmass = String.Format("{0:F1}", 4.0f);
                    m_settings.Set("EquiGas3_Molmass", EquiGas3_Molmass);
                    m_WriteSettings = true;
                }
                float value = Single.Parse(EquiGas3_Molmass);
                if (value < 2.0f)
                {
                    EquiGas3_Molmass = String.Format("{0:F1}", 4.0f);
                    m_settings.Set("EquiGas3_Molmass", EquiGas3_Molmass);
                    m_WriteSettings = true;
                }
                return EquiGas3_Molmass;
            }
        }
        public static byte EquiGas3_MeasuringGasMass { get { return Byte.Parse(m_settings["EquiGas3_MeasuringGasMass"]); } set { m_settings["EquiGas3_MeasuringGasMass"] = value.ToString(); } }
        // check if result is within a valid range
        // Return the stored value
        private static string _EquiGas3_MeasuringGasMass
        {
            get
            {
                // Same rule as slot 1: only 2 to 4 are kept, with a fallback of "4".
                string EquiGas3_MeasuringGasMass = m_settings.Get("EquiGas3_MeasuringGasMass");
                if (EquiGas3_MeasuringGasMass == null)
                {// There is no key so we need a value
                    EquiGas3_MeasuringGasMass = "4";
                    m_settings.Add("EquiGas3_MeasuringGasMass", EquiGas3_MeasuringGasMass);
                    m_WriteSettings = true;
                }
                if (!Program.TryParseByte(EquiGas3_MeasuringGasMass))
                {  // Reset to default since the value is not convertible
                    EquiGas3_MeasuringGasMass = "4";
                    m_settings.Set("EquiGas3_MeasuringGasMass", EquiGas3_MeasuringGasMass);
                    m_WriteSettings = true;
                }
                byte value = Byte.Parse(EquiGas3_MeasuringGasMass);
                if (value < 2 || value > 4)
                {
                    EquiGas3_MeasuringGasMass = "4";
                    m_settings.Set("EquiGas3_MeasuringGasMass", EquiGas3_MeasuringGasMass);
                    m_WriteSettings = true;
                }
                return EquiGas3_MeasuringGasMass;
            }
        }
        public static float EquiGas3_MeasuringGasPercentage { get { return Single.Parse(m_settings["EquiGas3_MeasuringGasPercentage"]); } set { m_settings["EquiGas3_MeasuringGasPercentage"] = value.ToString(); } }
        // check if result is within a valid range
        // Return the stored value
        private static string _EquiGas3_MeasuringGasPercentage
        {
            get
            {
                // Same rule as slot 1: the range is 0.1 to 100.0, with a fallback of 100.0.
                string EquiGas3_MeasuringGasPercentage = m_settings.Get("EquiGas3_MeasuringGasPercentage");
                if (EquiGas3_MeasuringGasPercentage == null)
                {// There is no key so we need a value
                    EquiGas3_MeasuringGasPercentage = String.Format("{0:F1}", 100.0f);
                    m_settings.Add("EquiGas3_MeasuringGasPercentage", EquiGas3_MeasuringGasPercentage);
                    m_WriteSettings = true;
                }
                if (!Program.TryParseFloat(EquiGas3_MeasuringGasPercentage))
                {  // Reset to default since the value is not convertible
                    EquiGas3_MeasuringGasPercentage = String.Format("{0:F1}", 100.0f);
                    m_settings.Set("EquiGas3_MeasuringGasPercentage", EquiGas3_MeasuringGasPercentage);
                    m_WriteSettings = true;
                }
                float value = Single.Parse(EquiGas3_MeasuringGasPercentage);
                if (value < 0.1f || value > 100.0f)
                {
                    EquiGas3_MeasuringGasPercentage = String.Format("{0:F1}", 100.0f);
                    m_settings.Set("EquiGas3_MeasuringGasPercentage", EquiGas3_MeasuringGasPercentage);
                    m_WriteSettings = true;
                }
                return EquiGas3_MeasuringGasPercentage;
            }
        }
        public static float EquiGas3_PressureEquivalenceGas { get { return Single.Parse(m_settings["EquiGas3_PressureEquivalenceGas"]); } set { m_settings["EquiGas3_PressureEquivalenceGas"] = value.ToString(); } }
        // check if result is within a valid range
        // Return the stored value
        private static string _EquiGas3_PressureEquivalenceGas
        {
            get
            {
                // Same rule as slot 1: the range is 1.10 to 199.9, with a fallback of 2.0.
                string EquiGas3_PressureEquivalenceGas = m_settings.Get("EquiGas3_PressureEquivalenceGas");
                if (EquiGas3_PressureEquivalenceGas == null)
                {// There is no key so we need a value
                    EquiGas3_PressureEquivalenceGas = String.Format("{0:F1}", 2.0f);
                    m_settings.Add("EquiGas3_PressureEquivalenceGas", EquiGas3_PressureEquivalenceGas);
                    m_WriteSettings = true;
                }
                if (!Program.TryParseFloat(EquiGas3_PressureEquivalenceGas))
                {  // Reset to default since the value is not convertible
                    EquiGas3_PressureEquivalenceGas = String.Format("{0:F1}", 2.0f);
                    m_settings.Set("EquiGas3_PressureEquivalenceGas", EquiGas3_PressureEquivalenceGas);
                    m_WriteSettings = true;
                }
                float value = Single.Parse(EquiGas3_PressureEquivalenceGas);
                if (value < EquivalenceGasPressure_Min || value > EquivalenceGasPressure_Max)
                {
                    EquiGas3_PressureEquivalenceGas = String.Format("{0:F1}", 2.0f);
                    m_settings.Set("EquiGas3_PressureEquivalenceGas", EquiGas3_PressureEquivalenceGas);
                    m_WriteSettings = true;
                }
                return EquiGas3_PressureEquivalenceGas;
            }
        }
        public static float EquiGas3_PressureMeasuringGas { get { return Single.Parse(m_settings["EquiGas3_PressureMeasuringGas"]); } set { m_settings["EquiGas3_PressureMeasuringGas"] = value.ToString(); } }
        // check if result is within a valid range
        // Return the stored value
        private static string _EquiGas3_PressureMeasuringGas
        {
            get
            {
                // Same rule as slot 1: the range is 1.10 to 199.9, with a fallback of 2.0.
                string EquiGas3_PressureMeasuringGas = m_settings.Get("EquiGas3_PressureMeasuringGas");
                if (EquiGas3_PressureMeasuringGas == null)
                {// There is no key so we need a value
                    EquiGas3_PressureMeasuringGas = String.Format("{0:F1}", 2.0f);
                    m_settings.Add("EquiGas3_PressureMeasuringGas", EquiGas3_PressureMeasuringGas);
                    m_WriteSettings = true;
                }
                if (!Program.TryParseFloat(EquiGas3_PressureMeasuringGas))
                {  // Reset to default since the value is not convertible
                    EquiGas3_PressureMeasuringGas = String.Format("{0:F1}", 2.0f);
                    m_settings.Set("EquiGas3_PressureMeasuringGas", EquiGas3_PressureMeasuringGas);
                    m_WriteSettings = true;
                }
                float value = Single.Parse(EquiGas3_PressureMeasuringGas);
                if (value < EquivalenceGasPressure_Min || value > EquivalenceGasPressure_Max)
                {
                    EquiGas3_PressureMeasuringGas = String.Format("{0:F1}", 2.0f);
                    m_settings.Set("EquiGas3_PressureMeasuringGas", EquiGas3_PressureMeasuringGas);
                    m_WriteSettings = true;
                }
                return EquiGas3_PressureMeasuringGas;
            }
        }
        public static float EquiGas3_ViscosityFactor { get { return Single.Parse(m_settings["EquiGas3_ViscosityFactor"]); } set { m_settings["EquiGas3_ViscosityFactor"] = value.ToString(); } }
        // check if result is within a valid range
        // Return the stored value
        private static string _EquiGas3_ViscosityFactor
        {
            get
            {
                // Same rule as slot 1: the range is 0.1 to 9.999, with a fallback of 1.0.
                string EquiGas3_ViscosityFactor = m_settings.Get("EquiGas3_ViscosityFactor");
                if (EquiGas3_ViscosityFactor == null)
                {// There is no key so we need a value
                    EquiGas3_ViscosityFactor = String.Format("{0:F1}", 1.0f);
                    m_settings.Add("EquiGas3_ViscosityFactor", EquiGas3_ViscosityFactor);
                    m_WriteSettings = true;
                }
                if (!Program.TryParseFloat(EquiGas3_ViscosityFactor))
                {  // Reset to default since the value is not convertible
                    EquiGas3_ViscosityFactor = String.Format("{0:F1}", 1.0f);
                    m_settings.Set("EquiGas3_ViscosityFactor", EquiGas3_ViscosityFactor);
                    m_WriteSettings = true;
                }
                float value = Single.Parse(EquiGas3_ViscosityFactor);
                if (value < EquivalenceGasViscosityFactor_Min || value > EquivalenceGasViscosityFactor_Max)
                {
                    EquiGas3_ViscosityFactor = String.Format("{0:F1}", 1.0f);
                    m_settings.Set("EquiGas3_ViscosityFactor", EquiGas3_ViscosityFactor);
                    m_WriteSettings = true;
                }
                return EquiGas3_ViscosityFactor;
            }
        }

        /// <summary>
        /// Slot 4 name, read into EquivalenceGasList[3], the last slot the fixed-index copy code
        /// handles.
        /// </summary>
        public static String EquiGas4_Name { get { return m_settings["EquiGas4_Name"]; } set { m_settings["EquiGas4_Name"] = value; } }
        // check if result is within a valid range
        // Return the stored value
        private static string _EquiGas4_Name
        {
            get
            {
                // Same rules as slot 1: the default is blank, and names are cut to eight
                // characters.
                string EquiGas4_Name = m_settings.Get("EquiGas4_Name");
                if (EquiGas4_Name == null)
                {// There is no key so we need a value
                    EquiGas4_Name = "";
                    m_settings.Add("EquiGas4_Name", EquiGas4_Name);
                    m_WriteSettings = true;
                }
                if (EquiGas4_Name.Length > 8)
                {
                    EquiGas4_Name = EquiGas4_Name.Substring(0, 8);
                    m_settings.Set("EquiGas4_Name", EquiGas4_Name);
                    m_WriteSettings = true;
                }
                return EquiGas4_Name;
            }
        }
        public static float EquiGas4_Molmass { get { return Single.Parse(m_settings["EquiGas4_Molmass"]); } set { m_settings["EquiGas4_Molmass"] = value.ToString(); } }
        // check if result is within a valid range
        // Return the stored value
        private static string _EquiGas4_Molmass
        {
            get
            {
                // Same rule as slot 1: below 2.0 reverts to 4.0.
                string EquiGas4_Molmass = m_settings.Get("EquiGas4_Molmass");
                if (EquiGas4_Molmass == null)
                {// There is no key so we need a value
                    EquiGas4_Molmass = String.Format("{0:F1}", 4.0f);
                    m_settings.Add("EquiGas4_Molmass", EquiGas4_Molmass);
                    m_WriteSettings = true;
                }
                if (!Program.TryParseFloat(EquiGas4_Molmass))
                {  // Reset to default since the value is not convertible
                    EquiGas4_Molmass = String.Format("{0:F1}", 4.0f);
                    m_settings.Set("EquiGas4_Molmass", EquiGas4_Molmass);
                    m_WriteSettings = true;
                }
                float value = Single.Parse(EquiGas4_Molmass);
                if (value < 2.0f)
                {
                    EquiGas4_Molmass = String.Format("{0:F1}", 4.0f);
                    m_settings.Set("EquiGas4_Molmass", EquiGas4_Molmass);
                    m_WriteSettings = true;
                }
                return EquiGas4_Molmass;
            }
        }
        public static byte EquiGas4_MeasuringGasMass { get { return Byte.Parse(m_settings["EquiGas4_MeasuringGasMass"]); } set { m_settings["EquiGas4_MeasuringGasMass"] = value.ToString(); } }
        // check if result is within a valid range
        // Return the stored value
        private static string _EquiGas4_MeasuringGasMass
        {
            get
            {
                // Same rule as slot 1: only 2 to 4 are kept, with a fallback of "4".
                string EquiGas4_MeasuringGasMass = m_settings.Get("EquiGas4_MeasuringGasMass");
                if (EquiGas4_MeasuringGasMass == null)
                {// There is no key so we need a value
                    EquiGas4_MeasuringGasMass = "4";
                    m_settings.Add("EquiGas4_MeasuringGasMass", EquiGas4_MeasuringGasMass);
                    m_WriteSettings = true;
                }
                if (!Program.TryParseByte(EquiGas4_MeasuringGasMass))
                {  // Reset to default since the value is not convertible
                    EquiGas4_MeasuringGasMass = "4";
                    m_settings.Set("EquiGas4_MeasuringGasMass", EquiGas4_MeasuringGasMass);
                    m_WriteSettings = true;
                }
                byte value = Byte.Parse(EquiGas4_MeasuringGasMass);
                if (value < 2 || value > 4)
                {
                    EquiGas4_MeasuringGasMass = "4";
                    m_settings.Set("EquiGas4_MeasuringGasMass", EquiGas4_MeasuringGasMass);
                    m_WriteSettings = true;
                }
                return EquiGas4_MeasuringGasMass;
            }
        }
        public static float EquiGas4_MeasuringGasPercentage { get { return Single.Parse(m_settings["EquiGas4_MeasuringGasPercentage"]); } set { m_settings["EquiGas4_MeasuringGasPercentage"] = value.ToString(); } }
        // check if result is within a valid range
        // Return the stored value
        private static string _EquiGas4_MeasuringGasPercentage
        {
            get
            {
                // Same rule as slot 1: the range is 0.1 to 100.0, with a fallback of 100.0.
                string EquiGas4_MeasuringGasPercentage = m_settings.Get("EquiGas4_MeasuringGasPercentage");
                if (EquiGas4_MeasuringGasPercentage == null)
                {// There is no key so we need a value
                    EquiGas4_MeasuringGasPercentage = String.Format("{0:F1}", 100.0f);
                    m_settings.Add("EquiGas4_MeasuringGasPercentage", EquiGas4_MeasuringGasPercentage);
                    m_WriteSettings = true;
                }
                if (!Program.TryParseFloat(EquiGas4_MeasuringGasPercentage))
                {  // Reset to default since the value is not convertible
                    EquiGas4_MeasuringGasPercentage = String.Format("{0:F1}", 100.0f);
                    m_settings.Set("EquiGas4_MeasuringGasPercentage", EquiGas4_MeasuringGasPercentage);
                    m_WriteSettings = true;
                }
                float value = Single.Parse(EquiGas4_MeasuringGasPercentage);
                if (value < 0.1f || value > 100.0f)
                {
                    EquiGas4_MeasuringGasPercentage = String.Format("{0:F1}", 100.0f);
                    m_settings.Set("EquiGas4_MeasuringGasPercentage", EquiGas4_MeasuringGasPercentage);
                    m_WriteSettings = true;
                }
                return EquiGas4_MeasuringGasPercentage;
            }
        }
        public static float EquiGas4_PressureEquivalenceGas { get { return Single.Parse(m_settings["EquiGas4_PressureEquivalenceGas"]); } set { m_settings["EquiGas4_PressureEquivalenceGas"] = value.ToString(); } }
        // check if result is within a valid range
        // Return the stored value
        private static string _EquiGas4_PressureEquivalenceGas
        {
            get
            {
                // Same rule as slot 1: the range is 1.10 to 199.9, with a fallback of 2.0.
                string EquiGas4_PressureEquivalenceGas = m_settings.Get("EquiGas4_PressureEquivalenceGas");
                if (EquiGas4_PressureEquivalenceGas == null)
                {// There is no key so we need a value
                    EquiGas4_PressureEquivalenceGas = String.Format("{0:F1}", 2.0f);
                    m_settings.Add("EquiGas4_PressureEquivalenceGas", EquiGas4_PressureEquivalenceGas);
                    m_WriteSettings = true;
                }
                if (!Program.TryParseFloat(EquiGas4_PressureEquivalenceGas))
                {  // Reset to default since the value is not convertible
                    EquiGas4_PressureEquivalenceGas = String.Format("{0:F1}", 2.0f);
                    m_settings.Set("EquiGas4_PressureEquivalenceGas", EquiGas4_PressureEquivalenceGas);
                    m_WriteSettings = true;
                }
                float value = Single.Parse(EquiGas4_PressureEquivalenceGas);
                if (value < EquivalenceGasPressure_Min || value > EquivalenceGasPressure_Max)
                {
                    EquiGas4_PressureEquivalenceGas = String.Format("{0:F1}", 2.0f);
                    m_settings.Set("EquiGas4_PressureEquivalenceGas", EquiGas4_PressureEquivalenceGas);
                    m_WriteSettings = true;
                }
                return EquiGas4_PressureEquivalenceGas;
            }
        }
        public static float EquiGas4_PressureMeasuringGas { get { return Single.Parse(m_settings["EquiGas4_PressureMeasuringGas"]); } set { m_settings["EquiGas4_PressureMeasuringGas"] = value.ToString(); } }
        // check if result is within a valid range
        // Return the stored value
        private static string _EquiGas4_PressureMeasuringGas
        {
            get
            {
                // Same rule as slot 1: the range is 1.10 to 199.9, with a fallback of 2.0.
                string EquiGas4_PressureMeasuringGas = m_settings.Get("EquiGas4_PressureMeasuringGas");
                if (EquiGas4_PressureMeasuringGas == null)
                {// There is no key so we need a value
                    EquiGas4_PressureMeasuringGas = String.Format("{0:F1}", 2.0f);
                    m_settings.Add("EquiGas4_PressureMeasuringGas", EquiGas4_PressureMeasuringGas);
                    m_WriteSettings = true;
                }
                if (!Program.TryParseFloat(EquiGas4_PressureMeasuringGas))
                {  // Reset to default since the value is not convertible
                    EquiGas4_PressureMeasuringGas = String.Format("{0:F1}", 2.0f);
                    m_settings.Set("EquiGas4_PressureMeasuringGas", EquiGas4_PressureMeasuringGas);
                    m_WriteSettings = true;
                }
                float value = Single.Parse(EquiGas4_PressureMeasuringGas);
                if (value < EquivalenceGasPressure_Min || value > EquivalenceGasPressure_Max)
                {
                    EquiGas4_PressureMeasuringGas = String.Format("{0:F1}", 2.0f);
                    m_settings.Set("EquiGas4_PressureMeasuringGas", EquiGas4_PressureMeasuringGas);
                    m_WriteSettings = true;
                }
                return EquiGas4_PressureMeasuringGas;
            }
        }
        public static float EquiGas4_ViscosityFactor { get { return Single.Parse(m_settings["EquiGas4_ViscosityFactor"]); } set { m_settings["EquiGas4_ViscosityFactor"] = value.ToString(); } }
        // check if result is within a valid range
        // Return the stored value
        private static string _EquiGas4_ViscosityFactor
        {
            get
            {
                // Same rule as slot 1: the range is 0.1 to 9.999, with a fallback of 1.0.
                string EquiGas4_ViscosityFactor = m_settings.Get("EquiGas4_ViscosityFactor");
                if (EquiGas4_ViscosityFactor == null)
                {// There is no key so we need a value
                    EquiGas4_ViscosityFactor = String.Format("{0:F1}", 1.0f);
                    m_settings.Add("EquiGas4_ViscosityFactor", EquiGas4_ViscosityFactor);
                    m_WriteSettings = true;
                }
                if (!Program.TryParseFloat(EquiGas4_ViscosityFactor))
                {  // Reset to default since the value is not convertible
                    EquiGas4_ViscosityFactor = String.Format("{0:F1}", 1.0f);
                    m_settings.Set("EquiGas4_ViscosityFactor", EquiGas4_ViscosityFactor);
                    m_WriteSettings = true;
                }
                float value = Single.Parse(EquiGas4_ViscosityFactor);
                if (value < EquivalenceGasViscosityFactor_Min || value > EquivalenceGasViscosityFactor_Max)
                {
                    EquiGas4_ViscosityFactor = String.Format("{0:F1}", 1.0f);
                    m_settings.Set("EquiGas4_ViscosityFactor", EquiGas4_ViscosityFactor);
                    m_WriteSettings = true;
                }
                return EquiGas4_ViscosityFactor;
            }
        }

        // name of key
        public static string LowLimitDecade_Name { get { return "LimitLowExponent"; } }
        // access rights
        private static string _LowLimitDecade_UserLevel
        {
            // Creates or repairs LowLimitDecade_UserLevel, falling back to LEVEL1_OPERATOR.
            get
            {
                string key = "LowLimitDecade_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL1_OPERATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel LowLimitDecade_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["LowLimitDecade_UserLevel"]); } set { m_settings["LowLimitDecade_UserLevel"] = ((byte)value).ToString(); } }
        // limits
        public static byte LowLimitDecade_Min { get { return Param.DisplayLimit.Min; } }
        /// <summary>
        /// The upper bound follows Param.DisplayLimit.Max when that is positive and is 15
        /// otherwise. Example: Max 12 gives a range from Min to 12; Max 0 gives a range from Min to
        /// 15.
        /// </summary>
        public static byte LowLimitDecade_Max
        {
            get
            {
                if (Param.DisplayLimit.Max > 0)
                {
                    return Param.DisplayLimit.Max;
                }
                return 15;
            }
        }
        // the value itself
        public static byte LowLimitDecade { get { return Byte.Parse(m_settings["LowLimitDecade"]); } set { m_settings["LowLimitDecade"] = value.ToString(); } }
        // check if result is within a valid range
        // Return the stored value
        private static string _LowLimitDecade 
        {
            get
            {
                // Reads the key LowLimitDecade, which the public property also uses. The text
                // LowLimitDecade_Name returns is not the storage key.
                string LowLimitDecade_value = m_settings.Get("LowLimitDecade");
                if (LowLimitDecade_value == null)
                {// There is no key so we need a value
                    LowLimitDecade_value = "0";
                    m_settings.Add("LowLimitDecade", LowLimitDecade_value);
                    m_WriteSettings = true;
                }
                if (!Program.TryParseByte(LowLimitDecade_value))
                {  // Reset to default since the value is not convertible
                    LowLimitDecade_value = "0";
                    m_settings.Set("LowLimitDecade", LowLimitDecade_value);
                    m_WriteSettings = true;
                }
                byte value = Byte.Parse(LowLimitDecade_value);
                // The test uses whatever Param.DisplayLimit holds when the static constructor
                // runs. Example: with Min 0 and Max 0 the range is 0 to 15, so "16" reverts to
                // "0".
                if (value < LowLimitDecade_Min || value > LowLimitDecade_Max)
                {
                    LowLimitDecade_value = "0";
                    m_settings.Set("LowLimitDecade", LowLimitDecade_value);
                    m_WriteSettings = true;
                }
                return LowLimitDecade_value;
            }
        }

        // name of key
        public static string HighLimitDecade_Name { get { return "LimitHighExponent"; } }
        // access rights
        private static string _HighLimitDecade_UserLevel
        {
            // Creates or repairs HighLimitDecade_UserLevel, falling back to LEVEL1_OPERATOR.
            get
            {
                string key = "HighLimitDecade_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL1_OPERATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel HighLimitDecade_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["HighLimitDecade_UserLevel"]); } set { m_settings["HighLimitDecade_UserLevel"] = ((byte)value).ToString(); } }
        // limits
        public static byte HighLimitDecade_Min {get { return Param.DisplayLimit.Min; }}
        /// <summary>
        /// Same fallback rule as LowLimitDecade_Max: Param.DisplayLimit.Max when positive,
        /// otherwise 15.
        /// </summary>
        public static byte HighLimitDecade_Max
        {
            get
            {
                if (Param.DisplayLimit.Max > 0)
                {
                    return Param.DisplayLimit.Max;
                }
                return 15;
            }
        }
        // the value itself
        public static byte HighLimitDecade { get { return Byte.Parse(m_settings["HighLimitDecade"]); } set { m_settings["HighLimitDecade"] = value.ToString(); } }
        // check if result is within a valid range
        // Return the stored value
        private static string _HighLimitDecade
        {
            get
            {
                // Reads the key HighLimitDecade, which the public property also uses. The text
                // HighLimitDecade_Name returns is not the storage key.
                string HighLimitDecade_value = m_settings.Get("HighLimitDecade");
                if (HighLimitDecade_value == null)
                {// There is no key so we need a value
                    HighLimitDecade_value = "0";
                    m_settings.Add("HighLimitDecade", HighLimitDecade_value);
                    m_WriteSettings = true;
                }
                if (!Program.TryParseByte(HighLimitDecade_value))
                {  // Reset to default since the value is not convertible
                    HighLimitDecade_value = "0";
                    m_settings.Set("HighLimitDecade", HighLimitDecade_value);
                    m_WriteSettings = true;
                }
                byte value = Byte.Parse(HighLimitDecade_value);
                // Same range test as the low limit and the same timing dependence on
                // Param.DisplayLimit. Example: with Max 12, "13" reverts to "0".
                if (value < HighLimitDecade_Min || value > HighLimitDecade_Max)
                {
                    HighLimitDecade_value = "0";
                    m_settings.Set("HighLimitDecade", HighLimitDecade_value);
                    m_WriteSettings = true;
                }
                return HighLimitDecade_value;
            }
        }

        // name of key
        public static string DecadeCnt_Name { get { return "Decades"; } }
        // access rights
        private static string _DecadeCnt_UserLevel
        {
            get
            {
                string key = "DecadeCnt_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL1_OPERATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel DecadeCnt_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["DecadeCnt_UserLevel"]); } set { m_settings["DecadeCnt_UserLevel"] = ((byte)value).ToString(); } }
        // limits
        public static byte DecadeCnt_Min { get { return 1; } }
        /// <summary>
        /// The decade count is limited to 1 to 4.
        /// </summary>
        public static byte DecadeCnt_Max { get { return 4; } }
        // the value itself
        public static byte DecadeCnt { get { return Byte.Parse(m_settings["DecadeCnt"]); } set { m_settings["DecadeCnt"] = value.ToString(); } }
        // check if result is within a valid range
        // Return the stored value
        private static string _DecadeCnt
        {
            get
            {
                // Stored under the key DecadeCnt; DecadeCnt_Name's text is not used as the key.
                // The default of 3 matches the reset method.
                string DecadeCnt_value = m_settings.Get("DecadeCnt");
                if (DecadeCnt_value == null)
                {// There is no key so we need a value
                    DecadeCnt_value = "3";
                    m_settings.Add("DecadeCnt", DecadeCnt_value);
                    m_WriteSettings = true;
                }
                if (!Program.TryParseByte(DecadeCnt_value))
                {  // Reset to default since the value is not convertible
                    DecadeCnt_value = "3";
                    m_settings.Set("DecadeCnt", DecadeCnt_value);
                    m_WriteSettings = true;
                }
                byte value = Byte.Parse(DecadeCnt_value);
                // Example: "0" or "5" revert to "3", while "1" and "4" are kept as the inclusive
                // ends.
                if (value < DecadeCnt_Min || value > DecadeCnt_Max)
                {
                    DecadeCnt_value = "3";
                    m_settings.Set("DecadeCnt", DecadeCnt_value);
                    m_WriteSettings = true;
                }
                return DecadeCnt_value;
            }
        }

        // name of key
        public static string AutoScale_Name { get { return "Auto_scale"; } }
        // access rights
        private static string _AutoScale_UserLevel
        {
            get
            {
                string key = "AutoScale_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL1_OPERATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel AutoScale_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["AutoScale_UserLevel"]); } set { m_settings["AutoScale_UserLevel"] = ((byte)value).ToString(); } }
        // the value itself
        public static bool AutoScale { get { if (m_settings["AutoScale"] == "0") { return false; } else { return true; } } set { m_settings["AutoScale"] = value ? "1" : "0"; } }
        // check if result is within a valid range
        // Return the stored value
        private static string _AutoScale
        {
            get
            {
                // Stored under the key AutoScale. Only the exact strings "0" and "1" pass; "true",
                // " 1" or "2" become "1". The public getter reads anything but "0" as true,
                // including a missing key, so before this repair such values already read as on.
                string AutoScale_value = m_settings.Get("AutoScale");
                if (AutoScale_value == null)
                {// There is no key so we need a value
                    AutoScale_value = "1";
                    m_settings.Add("AutoScale", AutoScale_value);
                    m_WriteSettings = true;
                }
                if (AutoScale_value != "0" && AutoScale_value != "1")
                {
                    AutoScale_value = "1";
                    m_settings.Set("AutoScale", AutoScale_value);
                    m_WriteSettings = true;
                }
                return AutoScale_value;
            }
        }

        // name of key
        public static string LogOrdinateScale_Name { get { return "Lin_or_log"; } }
        // access rights
        private static string _LogOrdinateScale_UserLevel
        {
            get
            {
                string key = "LogOrdinateScale_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL1_OPERATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel LogOrdinateScale_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["LogOrdinateScale_UserLevel"]); } set { m_settings["LogOrdinateScale_UserLevel"] = ((byte)value).ToString(); } }
        // the value itself
        public static bool LogOrdinateScale { get { if (m_settings["LogOrdinateScale"] == "0") { return false; } else { return true; } } set { m_settings["LogOrdinateScale"] = value ? "1" : "0"; } }
        // check if result is within a valid range
        // Return the stored value
        private static string _LogOrdinateScale
        {
            get
            {
                // Same "0"/"1" rule as AutoScale, stored under the key LogOrdinateScale with a
                // default of "1". LogOrdinateScale_Name's text is not the storage key.
                string LogOrdinateScale_value = m_settings.Get("LogOrdinateScale");
                if (LogOrdinateScale_value == null)
                {// There is no key so we need a value
                    LogOrdinateScale_value = "1";
                    m_settings.Add("LogOrdinateScale", LogOrdinateScale_value);
                    m_WriteSettings = true;
                }
                if (LogOrdinateScale_value != "0" && LogOrdinateScale_value != "1")
                {
                    LogOrdinateScale_value = "1";
                    m_settings.Set("LogOrdinateScale", LogOrdinateScale_value);
                    m_WriteSettings = true;
                }
                return LogOrdinateScale_value;
            }
        }

        // name of key
        public static string Q_t_graph_Name { get { return "LeakrateViewMode"; } }
        // access rights
        private static string _Q_t_graph_UserLevel
        {
            get
            {
                string key = "Q_t_graph_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL1_OPERATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel Q_t_graph_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["Q_t_graph_UserLevel"]); } set { m_settings["Q_t_graph_UserLevel"] = ((byte)value).ToString(); } }
        // the value itself
        public static bool Q_t_graph { get { if (m_settings["Q_t_graph"] == "0") { return false; } else { return true; } } set { m_settings["Q_t_graph"] = value ? "1" : "0"; } }
        // check if result is within a valid range
        // Return the stored value
        private static string _Q_t_graph
        {
            get
            {
                // Same "0"/"1" rule, stored under the key Q_t_graph with a default of "1".
                // Q_t_graph_Name's text is not the storage key.
                string Q_t_graph_value = m_settings.Get("Q_t_graph");
                if (Q_t_graph_value == null)
                {// There is no key so we need a value
                    Q_t_graph_value = "1";
                    m_settings.Add("Q_t_graph", Q_t_graph_value);
                    m_WriteSettings = true;
                }
                if (Q_t_graph_value != "0" && Q_t_graph_value != "1")
                {
                    Q_t_graph_value = "1";
                    m_settings.Set("Q_t_graph", Q_t_graph_value);
                    m_WriteSettings = true;
                }
                return Q_t_graph_value;
            }
        }

        // name of key
        public static string GraphShowValue_Name { get { return "ShowValue"; } }
        // access rights
        private static string _GraphShowValue_UserLevel
        {
            get
            {
                string key = "GraphShowValue_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL1_OPERATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel GraphShowValue_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["GraphShowValue_UserLevel"]); } set { m_settings["GraphShowValue_UserLevel"] = ((byte)value).ToString(); } }
        // the value itself
        public static bool GraphShowValue { get { if (m_settings["GraphShowValue"] == "0") { return false; } else { return true; } } set { m_settings["GraphShowValue"] = value ? "1" : "0"; } }
        // check if result is within a valid range
        // Return the stored value
        private static string _GraphShowValue
        {
            get
            {
                // Same "0"/"1" rule, stored under the key GraphShowValue with a default of "1".
                // GraphShowValue_Name's text is not the storage key.
                string GraphShowValue_value = m_settings.Get("GraphShowValue");
                if (GraphShowValue_value == null)
                {// There is no key so we need a value
                    GraphShowValue_value = "1";
                    m_settings.Add("GraphShowValue", GraphShowValue_value);
                    m_WriteSettings = true;
                }
                if (GraphShowValue_value != "0" && GraphShowValue_value != "1")
                {
                    GraphShowValue_value = "1";
                    m_settings.Set("GraphShowValue", GraphShowValue_value);
                    m_WriteSettings = true;
                }
                return GraphShowValue_value;
            }
        }

        // name of key
        public static string VolumeRC_Name { get { return "Volume"; } }
        // access rights
        private static string _VolumeRC_UserLevel
        {
            get
            {
                string key = "VolumeRC_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL1_OPERATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel VolumeRC_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["VolumeRC_UserLevel"]); } set { m_settings["VolumeRC_UserLevel"] = ((byte)value).ToString(); } }
        // limits
        public static byte VolumeRC_Min { get { return 0;} }
        public static byte VolumeRC_Max { get { return 15; } }
        /// <summary>
        /// Lies within VolumeRC_Min to VolumeRC_Max but is not used by the validator below.
        /// </summary>
        public static byte VolumeRC_WRNlevel { get { return 13; } }  // no of steps where error is generated
        // the value itself
        public static Int32 VolumeRC { get { return Int32.Parse(m_settings["VolumeRC"]); } set { m_settings["VolumeRC"] = value.ToString(); } }
        // check if result is within a valid range
        // Return the stored value
        private static string _VolumeRC
        {
            get
            {
                // Stored under the key VolumeRC and parsed as Int32, unlike most numeric settings
                // here, which are bytes. VolumeRC_Name's text is not the storage key.
                string VolumeRC_value = m_settings.Get("VolumeRC");
                if (VolumeRC_value == null)
                {// There is no key so we need a value
                    VolumeRC_value = "8";
                    m_settings.Add("VolumeRC", VolumeRC_value);
                    m_WriteSettings = true;
                }
                if (!Program.TryParseInt32(VolumeRC_value))
                {  // Reset to default since the value is not convertible
                    VolumeRC_value = "8";
                    m_settings.Set("VolumeRC", VolumeRC_value);
                    m_WriteSettings = true;
                }
                Int32 value = Int32.Parse(VolumeRC_value);
                // Range 0 to 15, with a default of 8. Example: "16" or "-1" revert to "8".
                if (value < VolumeRC_Min || value > VolumeRC_Max)
                {
                    VolumeRC_value = "8";
                    m_settings.Set("VolumeRC", VolumeRC_value);
                    m_WriteSettings = true;
                }
                return VolumeRC_value;
            }
        }

        // name of key
        public static string RecordData_Name { get { return "DataRecord"; } }
        // access rights
        private static string _RecordData_UserLevel
        {
            get
            {
                string key = "RecordData_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL1_OPERATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel RecordData_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["RecordData_UserLevel"]); } set { m_settings["RecordData_UserLevel"] = ((byte)value).ToString(); } }
        // the value itself
        public static bool RecordData { get { if (m_settings["RecordData"] == "0") { return false; } else { return true; } } set { m_settings["RecordData"] = value ? "1" : "0"; } }
        // check if result is within a valid range
        // Return the stored value
        private static string _RecordData
        {
            get
            {
                // Same "0"/"1" rule as AutoScale, but the default is "0", so a missing key is
                // created as off. The storage key is RecordData, not RecordData_Name's text.
                string RecordData_value = m_settings.Get("RecordData");
                if (RecordData_value == null)
                {// There is no key so we need a value
                    RecordData_value = "0";
                    m_settings.Add("RecordData", RecordData_value);
                    m_WriteSettings = true;
                }
                if (RecordData_value != "0" && RecordData_value != "1")
                {
                    RecordData_value = "0";
                    m_settings.Set("RecordData", RecordData_value);
                    m_WriteSettings = true;
                }
                return RecordData_value;
            }
        }

        // name of key
        public static string BacklightOffTime_Name { get { return "Backlight_off"; } }
        // access rights
        private static string _BacklightOffTime_UserLevel
        {
            get
            {
                string key = "BacklightOffTime_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL1_OPERATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel BacklightOffTime_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["BacklightOffTime_UserLevel"]); } set { m_settings["BacklightOffTime_UserLevel"] = ((byte)value).ToString(); } }
        // the value itself
        public static int BacklightOffTime { get { return Int32.Parse(m_settings["BacklightOffSec"]); } set { m_settings["BacklightOffSec"] = value.ToString(); } }
        // check if result is within a valid range
        // Return the stored value
        private static string _BacklightOffTime
        {
            get
            {
                // Reads the key BacklightOffSec, which is also what the public BacklightOffTime
                // property uses. Neither the property name nor BacklightOffTime_Name matches that
                // key.
                string BacklightOffTime_value = m_settings.Get("BacklightOffSec");
                if (BacklightOffTime_value == null)
                {// There is no key so we need a value
                    BacklightOffTime_value = "3600";
                    m_settings.Add("BacklightOffSec", BacklightOffTime_value);
                    m_WriteSettings = true;
                }
                if (!Program.TryParseInt32(BacklightOffTime_value))
                {  // Reset to default since the value is not convertible
                    BacklightOffTime_value = "3600";
                    m_settings.Set("BacklightOffSec", BacklightOffTime_value);
                    m_WriteSettings = true;
                }
                int value = Int32.Parse(BacklightOffTime_value);
                int index;
                // A linear search through Program.time_values_backlight. If no entry equals the
                // value, the loop ends with index equal to the table length.
                for (index = 0; index < Program.time_values_backlight.Length; index++)
                {
                    if (value == Program.time_values_backlight[index])
                    {
                        break;
                    }
                }
                // Only values found in the table are kept. Example: if the table holds 3600, then
                // "3600" stays, while a number between two entries reverts to 3600.
                if (index >= Program.time_values_backlight.Length)
                {
                    BacklightOffTime_value = "3600";
                    m_settings.Set("BacklightOffSec", BacklightOffTime_value);
                    m_WriteSettings = true;
                }
                return BacklightOffTime_value;
            }
        }

        // name of key
        public static string TimeBase_Name { get { return "Time_axis_scale"; } }
        // access rights
        private static string _TimeBase_UserLevel
        {
            get
            {
                string key = "TimeBase_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL1_OPERATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel TimeBase_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["TimeBase_UserLevel"]); } set { m_settings["TimeBase_UserLevel"] = ((byte)value).ToString(); } }
        // the value itself
        public static byte TimeBase { get { return Byte.Parse(m_settings["TimeBase"]); } set { m_settings["TimeBase"] = value.ToString(); } }
        // check if result is within a valid range
        // Return the stored value
        private static string _TimeBase
        {
            get
            {
                // Stored under the key TimeBase and used as an index into
                // Program.time_base_string. TimeBase_Name's text is not the storage key.
                string TimeBase_value = m_settings.Get("TimeBase");
                if (TimeBase_value == null)
                {// There is no key so we need a value
                    TimeBase_value = "1";
                    m_settings.Add("TimeBase", TimeBase_value);
                    m_WriteSettings = true;
                }
                if (!Program.TryParseByte(TimeBase_value))
                {  // Reset to default since the value is not convertible
                    TimeBase_value = "1";
                    m_settings.Set("TimeBase", TimeBase_value);
                    m_WriteSettings = true;
                }
                // Must be below the table length. Example: with five entries, "5" reverts to "1"
                // and "0" stays.
                if (Convert.ToInt32(Byte.Parse(TimeBase_value)) >= Program.time_base_string.Length)
                {
                    TimeBase_value = "1";
                    m_settings.Set("TimeBase", TimeBase_value);
                    m_WriteSettings = true;
                }
                return TimeBase_value;
            }
        }

        // name of key
        public static string MemoryLocationUSB_Name { get { return "Memory_location"; } }
        // access rights
        private static string _MemoryLocationUSB_UserLevel
        {
            get
            {
                string key = "MemoryLocationUSB_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL1_OPERATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel MemoryLocationUSB_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["MemoryLocationUSB_UserLevel"]); } set { m_settings["MemoryLocationUSB_UserLevel"] = ((byte)value).ToString(); } }
        // the value itself
        public static bool MemoryLocationUSB { get { if (m_settings["MemoryLocationUSB"] == "0") { return false; } else { return true; } } set { m_settings["MemoryLocationUSB"] = value ? "1" : "0"; } }
        // check if result is within a valid range
        // Return the stored value
        private static string _MemoryLocationUSB
        {
            get
            {
                // Same "0"/"1" rule as AutoScale, stored under the key MemoryLocationUSB with a
                // default of "1".
                string MemoryLocationUSB_value = m_settings.Get("MemoryLocationUSB");
                if (MemoryLocationUSB_value == null)
                {// There is no key so we need a value
                    MemoryLocationUSB_value = "1";
                    m_settings.Add("MemoryLocationUSB", MemoryLocationUSB_value);
                    m_WriteSettings = true;
                }
                if (MemoryLocationUSB_value != "0" && MemoryLocationUSB_value != "1")
                {
                    MemoryLocationUSB_value = "1";
                    m_settings.Set("MemoryLocationUSB", MemoryLocationUSB_value);
                    m_WriteSettings = true;
                }
                return MemoryLocationUSB_value;
            }
        }

        // name of key
        public static string LeakUnitDispVAC_Name { get { return "LeakrateUnitVAC"; } }
        // access rights
        private static string _LeakUnitDispVAC_UserLevel
        {
            get
            {
                string key = "LeakUnitDispVAC_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL1_OPERATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel LeakUnitDispVAC_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["LeakUnitDispVAC_UserLevel"]); } set { m_settings["LeakUnitDispVAC_UserLevel"] = ((byte)value).ToString(); } }
        // limits
        public static byte LeakUnitDispVAC_Def { get { return 0; } }
        /// <summary>
        /// Decides whether a leak unit code may be chosen for the VAC display. The four basic units
        /// are always allowed. PPM, G_A and OZ_YR are never allowed. SCCM and SFT3_YR depend on
        /// device type and firmware version, and any other code is refused. It reads Param and
        /// Program state on each call, so the answer can change while the program runs.
        /// </summary>
        public static Boolean LeakUnitDispVAC_IsValueAllowed(byte LeakUnitDispVac)
        {
            Boolean  bAllowed;
            // The byte is cast to Param.LeakUnitValues, so the result depends on that enum's
            // numeric codes; codes without a matching member fall to the default branch.
            switch ((Param.LeakUnitValues)LeakUnitDispVac)
            {
                case Param.LeakUnitValues.MBAR_L_S:
                case Param.LeakUnitValues.PA_M3_S:
                case Param.LeakUnitValues.ATM_CC_S:
                case Param.LeakUnitValues.TORR_L_S:
                    bAllowed = true;
                    break;
                // These units are refused for VAC display but accepted by
                // LeakUnitDispSNIF_IsValueAllowed.
                case Param.LeakUnitValues.PPM:
                case Param.LeakUnitValues.G_A:
                case Param.LeakUnitValues.OZ_YR:
                    bAllowed = false;
                    break;
                case Param.LeakUnitValues.SCCM:
                    // Older non-Zenridor firmware gets SCCM only when Param.IsAccu is set; per the
                    // inline note, that mode takes precedence over the others.
                    if (Param.IsZenridor == false && Program.CompareSoftwareVersions(Program.actualMSBVersion, ReleaseUnitSCCM) < 0)
                    {
                        if (Param.IsAccu == true) // SCCM hat Vorrang ggü den anderen Modus (auch gegen Read Only File)
                        {
                            bAllowed = true;
                        }
                        else
                        {
                            bAllowed = false;
                        }
                    }
                    else
                    {
                        bAllowed = true;
                   }
                    break;
                // Refused on non-Zenridor devices whose firmware compares below
                // ReleaseUnitSFT3_YR. Unlike SCCM, there is no IsAccu exception.
                case Param.LeakUnitValues.SFT3_YR:
                    if (Param.IsZenridor == false && Program.CompareSoftwareVersions(Program.actualMSBVersion, ReleaseUnitSFT3_YR) < 0)
                    {
                        bAllowed = false;
                    }
                    else
                    {
                        bAllowed = true;
                    }
                    break;
                default:
                    bAllowed = false;
                    break;
            }
            return bAllowed;
        }
        /// <summary>
        /// Scans upward one code at a time, asking LeakUnitDispVAC_IsValueAllowed, and returns the
        /// first accepted code. Example: from 3, if 4 and 5 are refused and 6 is allowed, it tests
        /// 4, 5 and 6 and returns 6. When nothing up to 8 is accepted, the input comes back.
        /// </summary>
        public static byte LeakUnitDispVAC_GetNext(byte LeakUnitDispVac)
        {
            // 8 is the top code. For inputs below 8 the result never exceeds it, and inputs of 8
            // or more are returned unchanged.
            if (LeakUnitDispVac >= 8)
            {// max
                return LeakUnitDispVac;
            }

            Byte test = LeakUnitDispVac;
            Boolean found = false;
            // Increments before testing, so the starting code itself is never checked and the last
            // code tried is 8.
            while (test < 8 && !found)
            {
                test++;
                if (Settings.LeakUnitDispVAC_IsValueAllowed(test))
                {
                    found = true;
                }
            }
            if (found)
            {
                return test;
            }
            else
            {
                return LeakUnitDispVac; // keep old value   
            }
        }
        /// <summary>
        /// Mirror of GetNext, scanning downward and stopping at 0. Example: from 6, with 5 and 4
        /// refused and 3 allowed, it returns 3. An input of 0 is returned unchanged.
        /// </summary>
        public static byte LeakUnitDispVAC_GetPrev(byte LeakUnitDispVac)
        {
            if (LeakUnitDispVac == 0)
            {// min
                return LeakUnitDispVac;
            }

            Byte test = LeakUnitDispVac;
            Boolean found = false;
            // Decrements before testing, so 0 is the last code tried and the starting code is
            // never checked.
            while (test > 0 && !found)
            {
                test--;
                if (Settings.LeakUnitDispVAC_IsValueAllowed(test))
                {
                    found = true;
                }
            }
            if (found)
            {
                return test;
            }
            else
            {
                return LeakUnitDispVac; // keep old value   
            }
        }

        public static byte LeakUnitDispVAC { get { return Byte.Parse(m_settings["LeakUnitDispVAC"]); } set { m_settings["LeakUnitDispVAC"] = value.ToString(); } }
        // check if result is within a valid range
        // Return the stored value
        private static string _LeakUnitDispVAC
        {
            get
            {
                // Only checks that the code parses and is at most 8. It does not consult
                // LeakUnitDispVAC_IsValueAllowed. The storage key is LeakUnitDispVAC, not
                // LeakUnitDispVAC_Name's text.
                string LeakUnitDispVAC_value = m_settings.Get("LeakUnitDispVAC");
                if (LeakUnitDispVAC_value == null)
                {// There is no key so we need a value
                    LeakUnitDispVAC_value = "0";
                    m_settings.Add("LeakUnitDispVAC", LeakUnitDispVAC_value);
                    m_WriteSettings = true;
                }
                if (!Program.TryParseByte(LeakUnitDispVAC_value))
                {  // Reset to default since the value is not convertible
                    LeakUnitDispVAC_value = "0";
                    m_settings.Set("LeakUnitDispVAC", LeakUnitDispVAC_value);
                    m_WriteSettings = true;
                }
                // Example: "9" reverts to "0", while "8" is kept.
                if (Byte.Parse(LeakUnitDispVAC_value) > 8)
                {
                    LeakUnitDispVAC_value = "0";
                    m_settings.Set("LeakUnitDispVAC", LeakUnitDispVAC_value);
                    m_WriteSettings = true;
                }
                return LeakUnitDispVAC_value;
            }
        }

        // name of key
        public static string LeakUnitDispSNIF_Name { get { return "LeakrateUnitSNIF"; } }
        // access rights
        private static string _LeakUnitDispSNIF_UserLevel
        {
            get
            {
                string key = "LeakUnitDispSNIF_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL1_OPERATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel LeakUnitDispSNIF_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["LeakUnitDispSNIF_UserLevel"]); } set { m_settings["LeakUnitDispSNIF_UserLevel"] = ((byte)value).ToString(); } }
        // limits
        public static byte LeakUnitDispSNIF_Def { get { return 0; } }
        /// <summary>
        /// Same structure as the VAC check, except that PPM, G_A and OZ_YR are allowed and SCCM has
        /// no IsAccu exception.
        /// </summary>
        public static Boolean LeakUnitDispSNIF_IsValueAllowed(byte LeakUnitDispSniff)
        {
            Boolean bAllowed;
            switch ((Param.LeakUnitValues)LeakUnitDispSniff)
            {
                case Param.LeakUnitValues.MBAR_L_S:
                case Param.LeakUnitValues.PA_M3_S:
                case Param.LeakUnitValues.ATM_CC_S:
                case Param.LeakUnitValues.TORR_L_S:
                case Param.LeakUnitValues.PPM:
                case Param.LeakUnitValues.G_A:
                case Param.LeakUnitValues.OZ_YR:
                    bAllowed = true;
                    break;
                // On non-Zenridor devices with firmware comparing below ReleaseUnitSCCM, SCCM is
                // refused here even when Param.IsAccu is set.
                case Param.LeakUnitValues.SCCM:
                    if (Param.IsZenridor == false && Program.CompareSoftwareVersions(Program.actualMSBVersion, ReleaseUnitSCCM) < 0)
                    {
                        bAllowed = false;
                    }
                    else
                    {
                        bAllowed = true;
                    }
                    break;
                case Param.LeakUnitValues.SFT3_YR:
                    if (Param.IsZenridor == false && Program.CompareSoftwareVersions(Program.actualMSBVersion, ReleaseUnitSFT3_YR) < 0)
                    {
                        bAllowed = false;
                    }
                    else
                    {
                        bAllowed = true;
                    }
                    break;
                default:
                    bAllowed = false;
                    break;
            }
            return bAllowed;
        }
        /// <summary>
        /// Unlike the VAC version, it looks only at the neighbouring code. If code+1 is refused,
        /// the input is returned even when a higher code would be allowed. Example: from 2, it
        /// returns 3 when 3 is allowed and 2 otherwise.
        /// </summary>
        public static byte LeakUnitDispSNIF_GetNext(byte LeakUnitDispSniff)
        {
            byte test;
            test =  (byte)(LeakUnitDispSniff+1);
            if (Settings.LeakUnitDispSNIF_IsValueAllowed(test))
            {
                return test;
            }
            else
            {
                return LeakUnitDispSniff; // keep old value   
            }
        }
        /// <summary>
        /// Looks only at code-1. If that code is refused, the input is returned even when a lower
        /// code would be allowed.
        /// </summary>
        public static byte LeakUnitDispSNIF_GetPrev(byte LeakUnitDispSniff)
        {
            byte test;
            test = (byte)(LeakUnitDispSniff - 1);
            if (Settings.LeakUnitDispSNIF_IsValueAllowed(test))
            {
                return test;
            }
            else
            {
                return LeakUnitDispSniff; // keep old value   
            }
        }
        public static byte LeakUnitDispSNIF { get { return Byte.Parse(m_settings["LeakUnitDispSNIF"]); } set { m_settings["LeakUnitDispSNIF"] = value.ToString(); } }
        // check if result is within a valid range
        // Return the stored value
        private static string _LeakUnitDispSNIF
        {
            get
            {
                // Same rule as the VAC unit: any byte up to 8 is kept, and "9" or higher reverts
                // to "0". The storage key is LeakUnitDispSNIF.
                string LeakUnitDispSNIF_value = m_settings.Get("LeakUnitDispSNIF");
                if (LeakUnitDispSNIF_value == null)
                {// There is no key so we need a value
                    LeakUnitDispSNIF_value = "0";
                    m_settings.Add("LeakUnitDispSNIF", LeakUnitDispSNIF_value);
                    m_WriteSettings = true;
                }
                if (!Program.TryParseByte(LeakUnitDispSNIF_value))
                {  // Reset to default since the value is not convertible
                    LeakUnitDispSNIF_value = "0";
                    m_settings.Set("LeakUnitDispSNIF", LeakUnitDispSNIF_value);
                    m_WriteSettings = true;
                }
                if (Byte.Parse(LeakUnitDispSNIF_value) > 8)
                {
                    LeakUnitDispSNIF_value = "0";
                    m_settings.Set("LeakUnitDispSNIF", LeakUnitDispSNIF_value);
                    m_WriteSettings = true;
                }
                return LeakUnitDispSNIF_value;
            }
        }

        // name of key
        public static string PressureUnitDisp_Name { get { return "PressureUnit"; } }
        // access rights
        private static string _PressureUnitDisp_UserLevel
        {
            get
            {
                string key = "PressureUnitDisp_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL1_OPERATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel PressureUnitDisp_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["PressureUnitDisp_UserLevel"]); } set { m_settings["PressureUnitDisp_UserLevel"] = ((byte)value).ToString(); } }
        // the value itself
        public static byte PressureUnitDisp { get { return Byte.Parse(m_settings["PressureUnitDisp"]); } set { m_settings["PressureUnitDisp"] = value.ToString(); } }
        // check if result is within a valid range
        // Return the stored value
        private static string _PressureUnitDisp
        {
            get
            {
                // Stored under the key PressureUnitDisp and used as an index into
                // CalculateUnit.PressureUnitString. PressureUnitDisp_Name's text is not the
                // storage key.
                string PressureUnitDisp_value = m_settings.Get("PressureUnitDisp");
                if (PressureUnitDisp_value == null)
                {// There is no key so we need a value
                    PressureUnitDisp_value = "0";
                    m_settings.Add("PressureUnitDisp", PressureUnitDisp_value);
                    m_WriteSettings = true;
                }
                if (!Program.TryParseByte(PressureUnitDisp_value))
                {  // Reset to default since the value is not convertible
                    PressureUnitDisp_value = "0";
                    m_settings.Set("PressureUnitDisp", PressureUnitDisp_value);
                    m_WriteSettings = true;
                }
                // Must be below the table length. Example: with four unit strings, "4" reverts to
                // "0" and "3" stays.
                if (Byte.Parse(PressureUnitDisp_value) >= CalculateUnit.PressureUnitString.Length)
                {
                    PressureUnitDisp_value = "0";
                    m_settings.Set("PressureUnitDisp", PressureUnitDisp_value);
                    m_WriteSettings = true;
                }
                return PressureUnitDisp_value;
            }
        }

        // name of key
        public static string VolumeUnitDisp_Name { get { return "ChamberVolumeUnit"; } }
        // access rights
        private static string _VolumeUnitDisp_UserLevel
        {
            get
            {
                string key = "VolumeUnitDisp_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL1_OPERATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel VolumeUnitDisp_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["VolumeUnitDisp_UserLevel"]); } set { m_settings["VolumeUnitDisp_UserLevel"] = ((byte)value).ToString(); } }
        // the value itself
        public static byte VolumeUnitDisp { get { return Byte.Parse(m_settings["VolumeUnitDisp"]); } set { m_settings["VolumeUnitDisp"] = value.ToString(); } }
        // check if result is within a valid range
        // Return the stored value
        private static string _VolumeUnitDisp
        {
            get
            {
                // Stored under the key VolumeUnitDisp and used as an index into
                // CalculateUnit.VolumeUnitString. VolumeUnitDisp_Name's text is not the storage
                // key.
                string VolumeUnitDisp_value = m_settings.Get("VolumeUnitDisp");
                if (VolumeUnitDisp_value == null)
                {// There is no key so we need a value
                    VolumeUnitDisp_value = "0";
                    m_settings.Add("VolumeUnitDisp", VolumeUnitDisp_value);
                    m_WriteSettings = true;
                }
                if (!Program.TryParseByte(VolumeUnitDisp_value))
                {  // Reset to default since the value is not convertible
                    VolumeUnitDisp_value = "0";
                    m_settings.Set("VolumeUnitDisp", VolumeUnitDisp_value);
                    m_WriteSettings = true;
                }
                // Same index rule as the pressure unit: a value equal to or above the table length
                // reverts to "0".
                if (Byte.Parse(VolumeUnitDisp_value) >= CalculateUnit.VolumeUnitString.Length)
                {
                    VolumeUnitDisp_value = "0";
                    m_settings.Set("VolumeUnitDisp", VolumeUnitDisp_value);
                    m_WriteSettings = true;
                }
                return VolumeUnitDisp_value;
            }
        }

        // name of key
        public static string RecordInterval_Name { get { return "RecordInterval"; } }
        // access rights
        private static string _RecordInterval_UserLevel
        {
            get
            {
                string key = "RecordInterval_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL1_OPERATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel RecordInterval_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["RecordInterval_UserLevel"]); } set { m_settings["RecordInterval_UserLevel"] = ((byte)value).ToString(); } }
        // the value itself
        public static int RecordInterval { get { return Int32.Parse(m_settings[RecordInterval_Name]); } set { m_settings[RecordInterval_Name] = value.ToString(); } }
        // check if result is within a valid range
        // Return the stored value
        private static string _RecordInterval
        {
            get
            {
                // The literal key here equals RecordInterval_Name, which the public property reads
                // through, so the two must stay equal.
                string RecordInterval_value = m_settings.Get("RecordInterval");
                if (RecordInterval_value == null)
                {// There is no key so we need a value
                    RecordInterval_value = "500";
                    m_settings.Add("RecordInterval", RecordInterval_value);
                    m_WriteSettings = true;
                }
                if (!Program.TryParseInt32(RecordInterval_value))
                {  // Reset to default since the value is not convertible
                    RecordInterval_value = "500";
                    m_settings.Set("RecordInterval", RecordInterval_value);
                    m_WriteSettings = true;
                }
                int value = Int32.Parse(RecordInterval_value);
                int index;
                // Only values found in Program.time_interval are kept. Example: if the table holds
                // 500, then "500" stays, while a value not in the table reverts to "500".
                for (index = 0; index < Program.time_interval.Length; index++)
                {
                    if (value == Program.time_interval[index])
                    {
                        break;
                    }
                }
                if (index >= Program.time_interval.Length)
                {
                    RecordInterval_value = "500";
                    m_settings.Set("RecordInterval", RecordInterval_value);
                    m_WriteSettings = true;
                }
                return RecordInterval_value;
            }
        }

        // name of key
        public static string BackLightLevel_Name { get { return "Display_Brightness"; } }
        // access rights
        private static string _BackLightLevel_UserLevel
        {
            get
            {
                string key = "BackLightLevel_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL1_OPERATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel BackLightLevel_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["BackLightLevel_UserLevel"]); } set { m_settings["BackLightLevel_UserLevel"] = ((byte)value).ToString(); } }
        // the value itself
        public static byte BackLightLevel_Prz { get { return Byte.Parse(m_settings["BackLightLevel"]); } set { m_settings["BackLightLevel"] = value.ToString(); } }
        /// <summary>
        /// The minimum is not enforced by the validator below, which checks only the upper bound.
        /// </summary>
        public static byte BackLightLevel_MinPrz { get { return 20; } }
        public static byte BackLightLevel_MaxPrz { get { return 100; } }
        /// <summary>
        /// Integer math scales the stored percentage to 0 to 255. Example: 60% gives 60 * 255 =
        /// 15300, and 15300 / 100 = 153; 20% gives 5100 / 100 = 51.
        /// </summary>
        public static byte BackLightLevel { get { return Convert.ToByte((Int32.Parse(m_settings["BackLightLevel"]) * 255) / 100); } } // 255 = max, 20 = min value (value in % 20...100)
        // check if result is within a valid range
        // Return the stored value
        private static string _BackLightLevel
        {
            get
            {
                // Stored under the key BackLightLevel, which both BackLightLevel_Prz and
                // BackLightLevel read. BackLightLevel_Name's text is not the storage key.
                string BackLightLevel_value = m_settings.Get("BackLightLevel");
                if (BackLightLevel_value == null)
                {// There is no key so we need a value
                    BackLightLevel_value = "100";
                    m_settings.Add("BackLightLevel", BackLightLevel_value);
                    m_WriteSettings = true;
                }
                if (!Program.TryParseByte(BackLightLevel_value))
                {  // Reset to default since the value is not convertible
                    BackLightLevel_value = "100";
                    m_settings.Set("BackLightLevel", BackLightLevel_value);
                    m_WriteSettings = true;
                }
                // Example: "101" or "255" exceed BackLightLevel_MaxPrz and revert to "100".
                if (Byte.Parse(BackLightLevel_value) > BackLightLevel_MaxPrz)
                {
                    BackLightLevel_value = "100";
                    m_settings.Set("BackLightLevel", BackLightLevel_value);
                    m_WriteSettings = true;
                }
                return BackLightLevel_value;
            }
        }

        // name of key
        public static string ShowWarnings_Name { get { return "ShowWarnings"; } }
        // access rights
        private static string _ShowWarnings_UserLevel
        {
            get
            {
                // Creates or repairs ShowWarnings_UserLevel, falling back to LEVEL2_SUPERVISOR.
                // The two calibration message switches below use the same fallback.
                string key = "ShowWarnings_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL2_SUPERVISOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel ShowWarnings_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["ShowWarnings_UserLevel"]); } set { m_settings["ShowWarnings_UserLevel"] = ((byte)value).ToString(); } }
        // the value itself
        public static bool ShowWarnings { get { if (m_settings[ShowWarnings_Name] == "0") { return false; } else { return true; } } set { m_settings[ShowWarnings_Name] = value ? "1" : "0"; } }
        // check if result is within a valid range
        // Return the stored value
        private static string _ShowWarnings
        {
            get
            {
                // Same "0"/"1" rule as AutoScale. The key equals ShowWarnings_Name, which the
                // public property reads through, so the two must stay equal.
                string ShowWarnings_value = m_settings.Get("ShowWarnings");
                if (ShowWarnings_value == null)
                {// There is no key so we need a value
                    ShowWarnings_value = "1";
                    m_settings.Add("ShowWarnings", ShowWarnings_value);
                    m_WriteSettings = true;
                }
                if (ShowWarnings_value != "0" && ShowWarnings_value != "1")
                {
                    ShowWarnings_value = "1";
                    m_settings.Set("ShowWarnings", ShowWarnings_value);
                    m_WriteSettings = true;
                }
                return ShowWarnings_value;
            }
        }

        // name of key
        public static string ShowCalRequest_Name { get { return "ShowCalRequest"; } }
        // access rights
        private static string _ShowCalRequest_UserLevel
        {
            get
            {
                string key = "ShowCalRequest_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL2_SUPERVISOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel ShowCalRequest_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["ShowCalRequest_UserLevel"]); } set { m_settings["ShowCalRequest_UserLevel"] = ((byte)value).ToString(); } }
        // the value itself
        public static bool ShowCalRequest { get { if (m_settings[ShowCalRequest_Name] == "0") { return false; } else { return true; } } set { m_settings[ShowCalRequest_Name] = value ? "1" : "0"; } }
        // check if result is within a valid range
        // Return the stored value
        private static string _ShowCalRequest
        {
            get
            {
                // Same "0"/"1" rule with a default of "1". The key equals ShowCalRequest_Name,
                // which the public property uses.
                string ShowCalRequest_value = m_settings.Get("ShowCalRequest");
                if (ShowCalRequest_value == null)
                {// There is no key so we need a value
                    ShowCalRequest_value = "1";
                    m_settings.Add("ShowCalRequest", ShowCalRequest_value);
                    m_WriteSettings = true;
                }
                if (ShowCalRequest_value != "0" && ShowCalRequest_value != "1")
                {
                    ShowCalRequest_value = "1";
                    m_settings.Set("ShowCalRequest", ShowCalRequest_value);
                    m_WriteSettings = true;
                }
                return ShowCalRequest_value;
            }
        }

        // name of key
        public static string ShowCalNote_Name { get { return "ShowCalNote"; } }
        // access rights
        private static string _ShowCalNote_UserLevel
        {
            get
            {
                string key = "ShowCalNote_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL2_SUPERVISOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel ShowCalNote_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["ShowCalNote_UserLevel"]); } set { m_settings["ShowCalNote_UserLevel"] = ((byte)value).ToString(); } }
        // the value itself
        public static bool ShowCalNote { get { if (m_settings[ShowCalNote_Name] == "0") { return false; } else { return true; } } set { m_settings[ShowCalNote_Name] = value ? "1" : "0"; } }
        // check if result is within a valid range
        // Return the stored value
        private static string _ShowCalNote
        {
            get
            {
                // Same "0"/"1" rule with a default of "1". The key equals ShowCalNote_Name, which
                // the public property uses.
                string ShowCalNote_value = m_settings.Get("ShowCalNote");
                if (ShowCalNote_value == null)
                {// There is no key so we need a value
                    ShowCalNote_value = "1";
                    m_settings.Add("ShowCalNote", ShowCalNote_value);
                    m_WriteSettings = true;
                }
                if (ShowCalNote_value != "0" && ShowCalNote_value != "1")
                {
                    ShowCalNote_value = "1";
                    m_settings.Set("ShowCalNote", ShowCalNote_value);
                    m_WriteSettings = true;
                }
                return ShowCalNote_value;
            }
        }

        // name of key
        public static string TriggerIndex_Name { get { return "TriggerUsed"; } }
        // access rights
        private static string _TriggerIndex_UserLevel
        {
            get
            {
                string key = "TriggerIndex_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL1_OPERATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel TriggerIndex_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["TriggerIndex_UserLevel"]); } set { m_settings["TriggerIndex_UserLevel"] = ((byte)value).ToString(); } }
        // limits
        public static byte TriggerIndex_Min { get { return 1; } }
        public static byte TriggerIndex_Max { get { return 4; } }
        // the value itself
        public static byte TriggerIndex { get { return Byte.Parse(m_settings["TriggerIndex"]); } set { m_settings["TriggerIndex"] = value.ToString(); } }
        // check if result is within a valid range
        // Return the stored value
        private static string _TriggerIndex
        {
            get
            {
                // Stored under the key TriggerIndex. TriggerIndex_Name's text is not the storage
                // key.
                string TriggerIndex_value = m_settings.Get("TriggerIndex");
                if (TriggerIndex_value == null)
                {// There is no key so we need a value
                    TriggerIndex_value = "1";
                    m_settings.Add("TriggerIndex", TriggerIndex_value);
                    m_WriteSettings = true;
                }
                if (!Program.TryParseByte(TriggerIndex_value))
                {  // Reset to default since the value is not convertible
                    TriggerIndex_value = "1";
                    m_settings.Set("TriggerIndex", TriggerIndex_value);
                    m_WriteSettings = true;
                }
                byte value = Byte.Parse(TriggerIndex_value);
                // Range 1 to 4. Example: "0" or "5" revert to "1".
                if (value < TriggerIndex_Min || value > TriggerIndex_Max)
                {
                    TriggerIndex_value = "1";
                    m_settings.Set("TriggerIndex", TriggerIndex_value);
                    m_WriteSettings = true;
                }
                return TriggerIndex_value;
            }
        }

        // name of key
        public static string AudioMode_Name { get { return "AudioAlarmMode"; } }
        // access rights
        private static string _AudioMode_UserLevel
        {
            get
            {
                string key = "AudioMode_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL1_OPERATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel AudioMode_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["AudioMode_UserLevel"]); } set { m_settings["AudioMode_UserLevel"] = ((byte)value).ToString(); } }
        // limits
        public static byte AudioMode_Min { get { return 0; } }
        public static byte AudioMode_Max { get { return 4; } }
        // the value itself
        public static byte AudioMode { get { return Byte.Parse(m_settings["AudioMode"]); } set { m_settings["AudioMode"] = value.ToString(); } }
        // check if result is within a valid range
        // Return the stored value
        private static string _AudioMode
        {
            get
            {
                // Range 0 to 4, with a default of 1. Example: "5" reverts to "1", while "0" is
                // kept. The storage key is AudioMode, not AudioMode_Name's text.
                string AudioMode_value = m_settings.Get("AudioMode");
                if (AudioMode_value == null)
                {// There is no key so we need a value
                    AudioMode_value = "1";
                    m_settings.Add("AudioMode", AudioMode_value);
                    m_WriteSettings = true;
                }
                if (!Program.TryParseByte(AudioMode_value))
                {  // Reset to default since the value is not convertible
                    AudioMode_value = "1";
                    m_settings.Set("AudioMode", AudioMode_value);
                    m_WriteSettings = true;
                }
                byte value = Byte.Parse(AudioMode_value);
                if (value < AudioMode_Min || value > AudioMode_Max)
                {
                    AudioMode_value = "1";
                    m_settings.Set("AudioMode", AudioMode_value);
                    m_WriteSettings = true;
                }
                return AudioMode_value;
            }
        }

        // the value itself
        public static bool AudioFilter { get { if (m_settings["AudioFilter"] == "0") { return false; } else { return true; } } set { m_settings["AudioFilter"] = value ? "1" : "0"; } }
        // check if result is within a valid range
        // Return the stored value
        private static string _AudioFilter
        {
            get
            {
                // Same "0"/"1" rule as AutoScale, with a default of "0". This setting has no
                // access-level key of its own.
                string AudioFilter_value = m_settings.Get("AudioFilter");
                if (AudioFilter_value == null)
                {// There is no key so we need a value
                    AudioFilter_value = "0";
                    m_settings.Add("AudioFilter", AudioFilter_value);
                    m_WriteSettings = true;
                }
                if (AudioFilter_value != "0" && AudioFilter_value != "1")
                {
                    AudioFilter_value = "0";
                    m_settings.Set("AudioFilter", AudioFilter_value);
                    m_WriteSettings = true;
                }
                return AudioFilter_value;
            }
        }

        // name of key
        public static string PeakHoldMode_Name { get { return "PeakHoldMode"; } }
        // access rights
        private static string _PeakHoldMode_UserLevel
        {
            get
            {
                string key = "PeakHoldMode_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL1_OPERATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel PeakHoldMode_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["PeakHoldMode_UserLevel"]); } set { m_settings["PeakHoldMode_UserLevel"] = ((byte)value).ToString(); } }
        // the value itself
        public static bool PeakHoldMode { get { if (m_settings[PeakHoldMode_Name] == "0") { return false; } else { return true; } } set { m_settings[PeakHoldMode_Name] = value ? "1" : "0"; } }
        // check if result is within a valid range
        // Return the stored value
        private static string _PeakHoldMode
        {
            get
            {
                // Same "0"/"1" rule with a default of "1". The key equals PeakHoldMode_Name, which
                // the public property reads through.
                string PeakHoldMode_value = m_settings.Get("PeakHoldMode");
                if (PeakHoldMode_value == null)
                {// There is no key so we need a value
                    PeakHoldMode_value = "1";
                    m_settings.Add("PeakHoldMode", PeakHoldMode_value);
                    m_WriteSettings = true;
                }
                if (PeakHoldMode_value != "0" && PeakHoldMode_value != "1")
                {
                    PeakHoldMode_value = "1";
                    m_settings.Set("PeakHoldMode", PeakHoldMode_value);
                    m_WriteSettings = true;
                }
                return PeakHoldMode_value;
            }
        }

        // name of key
        public static string PeakHoldTime_Name { get { return "PeakHoldTime"; } }
        // access rights
        private static string _PeakHoldTime_UserLevel
        {
            get
            {
                string key = "PeakHoldTime_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL1_OPERATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel PeakHoldTime_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["PeakHoldTime_UserLevel"]); } set { m_settings["PeakHoldTime_UserLevel"] = ((byte)value).ToString(); } }
        // limits
        public static UInt16 PeakHoldTime_Min { get { return 2; } }
        public static UInt16 PeakHoldTime_Max { get { return 20; } }
        // the value itself
        public static UInt16 PeakHoldTime { get { return UInt16.Parse(m_settings[PeakHoldTime_Name]); } set { m_settings[PeakHoldTime_Name] = value.ToString(); } }
        // check if result is within a valid range
        // Return the stored value
        private static string _PeakHoldTime
        {
            get
            {
                // Parsed as UInt16. The key equals PeakHoldTime_Name, which the public property
                // uses.
                string PeakHoldTime_value = m_settings.Get("PeakHoldTime");
                if (PeakHoldTime_value == null)
                {// There is no key so we need a value
                    PeakHoldTime_value = "5";
                    m_settings.Add("PeakHoldTime", PeakHoldTime_value);
                    m_WriteSettings = true;
                }
                if (!Program.TryParseUInt16(PeakHoldTime_value))
                {  // Reset to default since the value is not convertible
                    PeakHoldTime_value = "5";
                    m_settings.Set("PeakHoldTime", PeakHoldTime_value);
                    m_WriteSettings = true;
                }
                UInt16 value = UInt16.Parse(PeakHoldTime_value);
                // Range 2 to 20. Example: "1" or "21" revert to "5".
                if (value < PeakHoldTime_Min || value > PeakHoldTime_Max)
                {
                    PeakHoldTime_value = "5";
                    m_settings.Set("PeakHoldTime", PeakHoldTime_value);
                    m_WriteSettings = true;
                }
                return PeakHoldTime_value;
            }
        }

        // name of key
        public static string Language_Name { get { return "Language"; } }
        // access rights
        private static string _Language_UserLevel
        {
            get
            {
                string key = "Language_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL1_OPERATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel Language_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["Language_UserLevel"]); } set { m_settings["Language_UserLevel"] = ((byte)value).ToString(); } }
        // the value itself
        public static string Language { get { return m_settings[Language_Name]; } set { m_settings[Language_Name] = value; } }
        // check if result is within a valid range
        // Return the stored value
        private static string _Language
        {
            get
            {
                // The language code is plain text, so there is no parse step, only a table lookup.
                // The key equals Language_Name, which the public property uses.
                string Language_value = m_settings.Get("Language");
                if (Language_value == null)
                {// There is no key so we need a value
                    Language_value = "en";
                    m_settings.Add("Language", Language_value);
                    m_WriteSettings = true;
                }
                int index;
                // Exact, case-sensitive string comparison against Program.language_string_short.
                for (index = 0; index < Program.language_string_short.Length; index++)
                {
                    if (Language_value == Program.language_string_short[index])
                    {
                        break;
                    }
                }
                // Example: "EN" reverts to "en" unless that exact text is in the table.
                if (index >= Program.language_string_short.Length)
                {
                    Language_value = "en";
                    m_settings.Set("Language", Language_value);
                    m_WriteSettings = true;
                }
                return Language_value;
            }
        }

        // name of key
        public static string Favorite1_Name { get { return "Favorite1"; } }
        // the value itself
        public static byte Favorite1 { get { return Byte.Parse(m_settings[Favorite1_Name]); } set { m_settings[Favorite1_Name] = value.ToString(); } }
        // check if result is within a valid range
        // Return the stored value
        private static string _Favorite1
        {
            get
            {
                // The key equals Favorite1_Name, which the public property reads through. There is
                // no access-level key for the favorites.
                string Favorite1_value = m_settings.Get("Favorite1");
                if (Favorite1_value == null)
                {// There is no key so we need a value
                    Favorite1_value = "1";
                    m_settings.Add("Favorite1", Favorite1_value);
                    m_WriteSettings = true;
                }
                if (!Program.TryParseByte(Favorite1_value))
                {  // Reset to default since the value is not convertible
                    Favorite1_value = "1";
                    m_settings.Set("Favorite1", Favorite1_value);
                    m_WriteSettings = true;
                }
                // Accepted range 1 to 11. Example: "0" and "12" revert to "1".
                if (Convert.ToInt32(Byte.Parse(Favorite1_value)) >= 12 || Convert.ToInt32(Byte.Parse(Favorite1_value)) <= 0)
                {
                    Favorite1_value = "1";
                    m_settings.Set("Favorite1", Favorite1_value);
                    m_WriteSettings = true;
                }
                return Favorite1_value;
            }
        }

        // name of key
        public static string Favorite2_Name { get { return "Favorite2"; } }
        // the value itself
        public static byte Favorite2 { get { return Byte.Parse(m_settings[Favorite2_Name]); } set { m_settings[Favorite2_Name] = value.ToString(); } }
        // check if result is within a valid range
        // Return the stored value
        private static string _Favorite2
        {
            get
            {
                // Same 1 to 11 rule as Favorite1, but the default is "4". Example: "12" reverts to
                // "4".
                string Favorite2_value = m_settings.Get("Favorite2");
                if (Favorite2_value == null)
                {// There is no key so we need a value
                    Favorite2_value = "4";
                    m_settings.Add("Favorite2", Favorite2_value);
                    m_WriteSettings = true;
                }
                if (!Program.TryParseByte(Favorite2_value))
                {  // Reset to default since the value is not convertible
                    Favorite2_value = "4";
                    m_settings.Set("Favorite2", Favorite2_value);
                    m_WriteSettings = true;
                }
                if (Convert.ToInt32(Byte.Parse(Favorite2_value)) >= 12 || Convert.ToInt32(Byte.Parse(Favorite2_value)) <= 0)
                {
                    Favorite2_value = "4";
                    m_settings.Set("Favorite2", Favorite2_value);
                    m_WriteSettings = true;
                }
                return Favorite2_value;
            }
        }
 
        // name of key
        public static string Favorite3_Name { get { return "Favorite3"; } }
        // the value itself
        public static byte Favorite3 { get { return Byte.Parse(m_settings[Favorite3_Name]); } set { m_settings[Favorite3_Name] = value.ToString(); } }
        // check if result is within a valid range
        // Return the stored value
        private static string _Favorite3
        {
            get
            {
                // Same 1 to 11 rule, with a default of "6". Example: "0" reverts to "6".
                string Favorite3_value = m_settings.Get("Favorite3");
                if (Favorite3_value == null)
                {// There is no key so we need a value
                    Favorite3_value = "6";
                    m_settings.Add("Favorite3", Favorite3_value);
                    m_WriteSettings = true;
                }
                if (!Program.TryParseByte(Favorite3_value))
                {  // Reset to default since the value is not convertible
                    Favorite3_value = "6";
                    m_settings.Set("Favorite3", Favorite3_value);
                    m_WriteSettings = true;
                }
                if (Convert.ToInt32(Byte.Parse(Favorite3_value)) >= 12 || Convert.ToInt32(Byte.Parse(Favorite3_value)) <= 0)
                {
                    Favorite3_value = "6";
                    m_settings.Set("Favorite3", Favorite3_value);
                    m_WriteSettings = true;
                }
                return Favorite3_value;
            }
        }

        // name of key
        public static string FavoriteMode_Name { get { return "FavoriteMode"; } }
        // the value itself
        public static byte FavoriteMode { get { return Byte.Parse(m_settings[FavoriteMode_Name]); } set { m_settings[FavoriteMode_Name] = value.ToString(); } }
        // check if result is within a valid range
        // Return the stored value
        private static string _FavoriteMode
        {
            get
            {
                // The key equals FavoriteMode_Name, which the public property uses. The default is
                // "1".
                string FavoriteMode_value = m_settings.Get("FavoriteMode");
                if (FavoriteMode_value == null)
                {// There is no key so we need a value
                    FavoriteMode_value = "1";
                    m_settings.Add("FavoriteMode", FavoriteMode_value);
                    m_WriteSettings = true;
                }
                if (!Program.TryParseByte(FavoriteMode_value))
                {  // Reset to default since the value is not convertible
                    FavoriteMode_value = "1";
                    m_settings.Set("FavoriteMode", FavoriteMode_value);
                    m_WriteSettings = true;
                }
                // Only 0 and 1 pass. Example: "2" reverts to "1".
                if (Convert.ToInt32(Byte.Parse(FavoriteMode_value)) > 1 || Convert.ToInt32(Byte.Parse(FavoriteMode_value)) < 0)
                {
                    FavoriteMode_value = "1";
                    m_settings.Set("FavoriteMode", FavoriteMode_value);
                    m_WriteSettings = true;
                }
                return FavoriteMode_value;
            }
        }

        // name of key
        public static string UserLevel1_Name { get { return "UserLevel1"; } }
        /// <summary>
        /// Returns the compile-time field set at the top, not a file key, so no setter or reset
        /// changes it.
        /// </summary>
        public static FormMain.UserLevel UserLevel1_UserLevel { get { return _UserLevel1_UserLevel; } }
        // the value itself
        public static string UserLevel1 { get { return m_settings[UserLevel1_Name]; } set { m_settings[UserLevel1_Name] = value; } }
        // check if result is within a valid range
        // Return the stored value
        private static string _UserLevel1
        {
            get
            {
                // The key equals UserLevel1_Name, which the public property uses.
                string UserLevel1_value = m_settings.Get("UserLevel1");
                if (UserLevel1_value == null)
                {// There is no key so we need a value
                    UserLevel1_value = "0000";
                    m_settings.Add("UserLevel1", UserLevel1_value);
                    m_WriteSettings = true;
                }
                // Only the length is checked: any four characters are kept, and anything else is
                // replaced by the four-character default. Example: "12345" or "123" are replaced,
                // while "ab12" stays.
                if (UserLevel1_value.Length != 4)
                {
                    UserLevel1_value = "0000";
                    m_settings.Set("UserLevel1", UserLevel1_value);
                    m_WriteSettings = true;
                }
                return UserLevel1_value;
            }
        }

        // name of key
        public static string UserLevel2_Name { get { return "UserLevel2"; } }
        /// <summary>
        /// Compile-time level, read-only, not stored in the file.
        /// </summary>
        public static FormMain.UserLevel UserLevel2_UserLevel { get { return _UserLevel2_UserLevel; } }
        // the value itself
        public static string UserLevel2 { get { return m_settings[UserLevel2_Name]; } set { m_settings[UserLevel2_Name] = value; } }
        // check if result is within a valid range
        private static string _UserLevel2
        {
            get
            {
                // Same four-character rule as UserLevel1, with the same default, under the key
                // UserLevel2.
                string UserLevel2_value = m_settings.Get("UserLevel2");
                if (UserLevel2_value == null)
                {// There is no key so we need a value
                    UserLevel2_value = "0000";
                    m_settings.Add("UserLevel2", UserLevel2_value);
                    m_WriteSettings = true;
                }
                if (UserLevel2_value.Length != 4)
                {
                    UserLevel2_value = "0000";
                    m_settings.Set("UserLevel2", UserLevel2_value);
                    m_WriteSettings = true;
                }
                return UserLevel2_value;
            }
        }

        // name of key
        public static string UserLevel3_Name { get { return "UserLevel3"; } }
        /// <summary>
        /// Compile-time level, read-only, not stored in the file.
        /// </summary>
        public static FormMain.UserLevel UserLevel3_UserLevel { get { return _UserLevel3_UserLevel; } }
        // the value itself
        public static string UserLevel3 { get { return m_settings[UserLevel3_Name]; } set { m_settings[UserLevel3_Name] = value; } }
        // check if result is within a valid range
        private static string _UserLevel3
        {
            get
            {
                // Same four-character rule as UserLevel1, with the same default, under the key
                // UserLevel3.
                string UserLevel3_value = m_settings.Get("UserLevel3");
                if (UserLevel3_value == null)
                {// There is no key so we need a value
                    UserLevel3_value = "0000";
                    m_settings.Add("UserLevel3", UserLevel3_value);
                    m_WriteSettings = true;
                }
                if (UserLevel3_value.Length != 4)
                {
                    UserLevel3_value = "0000";
                    m_settings.Set("UserLevel3", UserLevel3_value);
                    m_WriteSettings = true;
                }
                return UserLevel3_value;
            }
        }

        // name of key
        public static string UserLevel4_Name { get { return "UserLevel4"; } }
        // the value itself: the service PIN
        public static string UserLevel4 { get { return m_settings[UserLevel4_Name]; } set { m_settings[UserLevel4_Name] = value; } }
        // check if result is within a valid range
        private static string _UserLevel4
        {
            get
            {
                // Same four-character rule as the other codes but with its own default. This code
                // has no fixed access-level property, and the parameter reset does not change it.
                string UserLevel4_value = m_settings.Get("UserLevel4");
                if (UserLevel4_value == null)
                {// There is no key so we need a value
                    UserLevel4_value = "4711";
                    m_settings.Add("UserLevel4", UserLevel4_value);
                    m_WriteSettings = true;
                }
                if (UserLevel4_value.Length != 4)
                {
                    UserLevel4_value = "4711";
                    m_settings.Set("UserLevel4", UserLevel4_value);
                    m_WriteSettings = true;
                }
                return UserLevel4_value;
            }
        }

        // name of key
        public static string ErrorInfoLevel0_Name { get { return "ErrorInfoLevel0"; } }
        // access rights
        private static string _ErrorInfoLevel0_UserLevel
        {
            get
            {
                string key = "ErrorInfoLevel0_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL1_OPERATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel ErrorInfoLevel0_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["ErrorInfoLevel0_UserLevel"]); } set { m_settings["ErrorInfoLevel0_UserLevel"] = ((byte)value).ToString(); } }
        // limits
        public static byte ErrorInfoLevel0_Min { get { return 0; } }
        public static byte ErrorInfoLevel0_Max { get { return 2; } }
        // the value itself
        public static byte ErrorInfoLevel0 { get { return Byte.Parse(m_settings[ErrorInfoLevel0_Name]); } set { m_settings[ErrorInfoLevel0_Name] = value.ToString(); } }
        // check if result is within a valid range
        // Return the stored value
        private static string _ErrorInfoLevel0
        {
            get
            {
                // Range 0 to 2, with a default of 0. The key equals ErrorInfoLevel0_Name, which
                // the public property uses.
                string ErrorInfoLevel0_value = m_settings.Get("ErrorInfoLevel0");
                if (ErrorInfoLevel0_value == null)
                {// There is no key so we need a value
                    ErrorInfoLevel0_value = "0";
                    m_settings.Add("ErrorInfoLevel0", ErrorInfoLevel0_value);
                    m_WriteSettings = true;
                }
                if (!Program.TryParseByte(ErrorInfoLevel0_value))
                {  // Reset to default since the value is not convertible
                    ErrorInfoLevel0_value = "0";
                    m_settings.Set("ErrorInfoLevel0", ErrorInfoLevel0_value);
                    m_WriteSettings = true;
                }
                // Example: "3" reverts to "0". Byte parsing already excludes negative text.
                if (Convert.ToInt32(Byte.Parse(ErrorInfoLevel0_value)) < 0 || Convert.ToInt32(Byte.Parse(ErrorInfoLevel0_value)) > 2)
                {
                    ErrorInfoLevel0_value = "0";
                    m_settings.Set("ErrorInfoLevel0", ErrorInfoLevel0_value);
                    m_WriteSettings = true;
                }
                return ErrorInfoLevel0_value;
            }
        }

        // name of key
        public static string ErrorInfoLevel1_Name { get { return "ErrorInfoLevel1"; } }
        // access rights
        private static string _ErrorInfoLevel1_UserLevel
        {
            get
            {
                string key = "ErrorInfoLevel1_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL1_OPERATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel ErrorInfoLevel1_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["ErrorInfoLevel1_UserLevel"]); } set { m_settings["ErrorInfoLevel1_UserLevel"] = ((byte)value).ToString(); } }
        // limits
        public static byte ErrorInfoLevel1_Min { get { return 0; } }
        public static byte ErrorInfoLevel1_Max { get { return 2; } }
        // the value itself
        public static byte ErrorInfoLevel1 { get { return Byte.Parse(m_settings[ErrorInfoLevel1_Name]); } set { m_settings[ErrorInfoLevel1_Name] = value.ToString(); } }
        // check if result is within a valid range
        // Return the stored value
        private static string _ErrorInfoLevel1
        {
            get
            {
                // Range 0 to 2, with a default of 1. The key equals ErrorInfoLevel1_Name. Example:
                // "3" reverts to "1".
                string ErrorInfoLevel1_value = m_settings.Get("ErrorInfoLevel1");
                if (ErrorInfoLevel1_value == null)
                {// There is no key so we need a value
                    ErrorInfoLevel1_value = "1";
                    m_settings.Add("ErrorInfoLevel1", ErrorInfoLevel1_value);
                    m_WriteSettings = true;
                }
                if (!Program.TryParseByte(ErrorInfoLevel1_value))
                {  // Reset to default since the value is not convertible
                    ErrorInfoLevel1_value = "1";
                    m_settings.Set("ErrorInfoLevel1", ErrorInfoLevel1_value);
                    m_WriteSettings = true;
                }
                if (Convert.ToInt32(Byte.Parse(ErrorInfoLevel1_value)) < 0 || Convert.ToInt32(Byte.Parse(ErrorInfoLevel1_value)) > 2)
                {
                    ErrorInfoLevel1_value = "1";
                    m_settings.Set("ErrorInfoLevel1", ErrorInfoLevel1_value);
                    m_WriteSettings = true;
                }
                return ErrorInfoLevel1_value;
            }
        }

        // name of key
        public static string ErrorInfoLevel2_Name { get { return "ErrorInfoLevel2"; } }
        // access rights
        private static string _ErrorInfoLevel2_UserLevel
        {
            get
            {
                string key = "ErrorInfoLevel2_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL2_SUPERVISOR;
                // Creates or repairs ErrorInfoLevel2_UserLevel, falling back to LEVEL2_SUPERVISOR,
                // one level above the two other error info keys.
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel ErrorInfoLevel2_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["ErrorInfoLevel2_UserLevel"]); } set { m_settings["ErrorInfoLevel2_UserLevel"] = ((byte)value).ToString(); } }
        // limits
        public static byte ErrorInfoLevel2_Min { get { return 0; } }
        public static byte ErrorInfoLevel2_Max { get { return 2; } }
        // the value itself
        public static byte ErrorInfoLevel2 { get { return Byte.Parse(m_settings[ErrorInfoLevel2_Name]); } set { m_settings[ErrorInfoLevel2_Name] = value.ToString(); } }
        // check if result is within a valid range
        // Return the stored value
        private static string _ErrorInfoLevel2
        {
            get
            {
                // Range 0 to 2, with a default of 2. The key equals ErrorInfoLevel2_Name. Example:
                // "7" reverts to "2".
                string ErrorInfoLevel2_value = m_settings.Get("ErrorInfoLevel2");
                if (ErrorInfoLevel2_value == null)
                {// There is no key so we need a value
                    ErrorInfoLevel2_value = "2";
                    m_settings.Add("ErrorInfoLevel2", ErrorInfoLevel2_value);
                    m_WriteSettings = true;
                }
                if (!Program.TryParseByte(ErrorInfoLevel2_value))
                {  // Reset to default since the value is not convertible
                    ErrorInfoLevel2_value = "2";
                    m_settings.Set("ErrorInfoLevel2", ErrorInfoLevel2_value);
                    m_WriteSettings = true;
                }
                if (Convert.ToInt32(Byte.Parse(ErrorInfoLevel2_value)) < 0 || Convert.ToInt32(Byte.Parse(ErrorInfoLevel2_value)) > 2)
                {
                    ErrorInfoLevel2_value = "2";
                    m_settings.Set("ErrorInfoLevel2", ErrorInfoLevel2_value);
                    m_WriteSettings = true;
                }
                return ErrorInfoLevel2_value;
            }
        }

        // the value itself
        public static Int32 FileNumber { get { return Int32.Parse(m_settings["FileNumber"]); } set { m_settings["FileNumber"] = value.ToString(); } }
        // check if result is within a valid range
        // Return the stored value
        private static string _FileNumber
        {
            get
            {
                // Only parsing as Int32 is checked. Any integer, including a negative one, is
                // kept. No access-level key exists.
                string FileNumber_value = m_settings.Get("FileNumber");
                if (FileNumber_value == null)
                {// There is no key so we need a value
                    FileNumber_value = "0";
                    m_settings.Add("FileNumber", FileNumber_value);
                    m_WriteSettings = true;
                }
                if (!Program.TryParseInt32(FileNumber_value))
                {  // Reset to default since the value is not convertible
                    FileNumber_value = "0";
                    m_settings.Set("FileNumber", FileNumber_value);
                    m_WriteSettings = true;
                }
                return FileNumber_value;
            }
        }

        // the value itself
        public static bool TouchDisplayLocked { get { if (m_settings["TouchDisplayLocked"] == "0") { return false; } else { return true; } } set { m_settings["TouchDisplayLocked"] = value ? "1" : "0"; } }
        // check if result is within a valid range
        // Return the stored value
        private static string _TouchDisplayLocked
        {
            get
            {
                // Same "0"/"1" rule as AutoScale, with a default of "0", so a missing key is
                // created as unlocked.
                string TouchDisplayLocked_value = m_settings.Get("TouchDisplayLocked");
                if (TouchDisplayLocked_value == null)
                {// There is no key so we need a value
                    TouchDisplayLocked_value = "0";
                    m_settings.Add("TouchDisplayLocked", TouchDisplayLocked_value);
                    m_WriteSettings = true;
                }
                if (TouchDisplayLocked_value != "0" && TouchDisplayLocked_value != "1")
                {
                    TouchDisplayLocked_value = "0";
                    m_settings.Set("TouchDisplayLocked", TouchDisplayLocked_value);
                    m_WriteSettings = true;
                }
                return TouchDisplayLocked_value;
            }
        }

        // the value itself
        public static UInt64 OperationHour { get { return UInt64.Parse(m_settings["OperationHour"]); } set { m_settings["OperationHour"] = value.ToString(); } }
        // check if result is within a valid range
        // Return the stored value
        private static string _OperationHour
        {
            get
            {
                // Only parsing as UInt64 is checked. The fallback is "0", and any non-negative
                // count is kept.
                string OperationHour_value = m_settings.Get("OperationHour");
                if (OperationHour_value == null)
                {// There is no key so we need a value
                    OperationHour_value = "0";
                    m_settings.Add("OperationHour", OperationHour_value);
                    m_WriteSettings = true;
                }
                if (!Program.TryParseUInt64(OperationHour_value))
                {  // Reset to default since the value is not convertible
                    OperationHour_value = "0";
                    m_settings.Set("OperationHour", OperationHour_value);
                    m_WriteSettings = true;
                }
                return OperationHour_value;
            }
        }

        /// <summary>
        /// Gets or sets the touch calibrated.
        /// </summary>
        /// <value>
        /// The touch calibrated.
        /// </value>
        public static bool TouchCalibrated { get { if (m_settings["TouchCalibrated"] == "0") { return false; } else { return true; } } set { m_settings["TouchCalibrated"] = value ? "1" : "0"; } }
        // check if result is within a valid range
        // Return the stored value
        private static string _TouchCalibrated
        {
            get
            {
                // Same "0"/"1" rule with a default of "0". The public getter still reads a missing
                // key as true, so this pass is what makes a fresh start read false.
                string TouchCalibrated_value = m_settings.Get("TouchCalibrated");
                if (TouchCalibrated_value == null)
                {// There is no key so we need a value
                    TouchCalibrated_value = "0";
                    m_settings.Add("TouchCalibrated", TouchCalibrated_value);
                    m_WriteSettings = true;
                }
                if (TouchCalibrated_value != "0" && TouchCalibrated_value != "1")
                {
                    TouchCalibrated_value = "0";
                    m_settings.Set("TouchCalibrated", TouchCalibrated_value);
                    m_WriteSettings = true;
                }
                return TouchCalibrated_value;
            }
        }

        // the value itself
        public static UInt64 SMDFail { get { return UInt64.Parse(m_settings["SMDFail"]); } set { m_settings["SMDFail"] = value.ToString(); } }
        // check if result is within a valid range
        // Return the stored value
        private static string _SMDFail
        {
            get
            {
                // Only parsing as UInt64 is checked, with a fallback of "0".
                string SMDFail_value = m_settings.Get("SMDFail");
                if (SMDFail_value == null)
                {// There is no key so we need a value
                    SMDFail_value = "0";
                    m_settings.Add("SMDFail", SMDFail_value);
                    m_WriteSettings = true;
                }
                if (!Program.TryParseUInt64(SMDFail_value))
                {  // Reset to default since the value is not convertible
                    SMDFail_value = "0";
                    m_settings.Set("SMDFail", SMDFail_value);
                    m_WriteSettings = true;
                }
                return SMDFail_value;
            }
        }

        // the value itself
        public static byte CU1000TestResult { get { return Byte.Parse(m_settings["CU1000TestResult"]); } set { m_settings["CU1000TestResult"] = value.ToString(); } }
        // check if result is within a valid range
        // Return the stored value
        private static string _CU1000TestResult
        {
            get
            {
                // Only parsing as a byte is checked, with a fallback of "0". No range or meaning
                // of the value is enforced here.
                string CU1000TestResult_value = m_settings.Get("CU1000TestResult");
                if (CU1000TestResult_value == null)
                {// There is no key so we need a value
                    CU1000TestResult_value = "0";
                    m_settings.Add("CU1000TestResult", CU1000TestResult_value);
                    m_WriteSettings = true;
                }
                if (!Program.TryParseByte(CU1000TestResult_value))
                {  // Reset to default since the value is not convertible
                    CU1000TestResult_value = "0";
                    m_settings.Set("CU1000TestResult", CU1000TestResult_value);
                    m_WriteSettings = true;
                }
                return CU1000TestResult_value;
            }
        }

        /*********************** low access rights until here **********************************/


        #region Level2 - Access rights
        // access rights
        private static string _DateTime_UserLevel
        {
            get
            {
                // Creates or repairs DateTime_UserLevel with LEVEL2_SUPERVISOR as the fallback.
                // This is the only access key with no matching value setting in this class.
                string key = "DateTime_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL2_SUPERVISOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel DateTime_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["DateTime_UserLevel"]); } set { m_settings["DateTime_UserLevel"] = ((byte)value).ToString(); } }
        #endregion // Level2 - Access rights

        #region Level3 -Access rights

        // access rights
        private static string _AutoStandbyInterval_UserLevel
        {
            get
            {
                // The access-only keys from here on guard settings that are not stored in this
                // class. Each getter creates or repairs one key through UserLevelFromKey. This one
                // uses AutoStandbyInterval_UserLevel with LEVEL3_INTEGRATOR.
                string key = "AutoStandbyInterval_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL3_INTEGRATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel AutoStandbyInterval_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["AutoStandbyInterval_UserLevel"]); } set { m_settings["AutoStandbyInterval_UserLevel"] = ((byte)value).ToString(); } }
        // access rights
        private static string _BusModulAddress_UserLevel
        {
            get
            {
                // The BusModulAddress_UserLevel key falls back to LEVEL3_INTEGRATOR when it is
                // missing, not a byte, or 5 or more.
                string key = "BusModulAddress_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL3_INTEGRATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel BusModulAddress_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["BusModulAddress_UserLevel"]); } set { m_settings["BusModulAddress_UserLevel"] = ((byte)value).ToString(); } }
        // access rights
        private static string _CalibrationFactorSNIF_UserLevel
        {
            get
            {
                // The three calibration factor keys, SNIF, XL and VAC, all fall back to
                // LEVEL3_INTEGRATOR.
                string key = "CalibrationFactorSNIF_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL3_INTEGRATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel CalibrationFactorSNIF_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["CalibrationFactorSNIF_UserLevel"]); } set { m_settings["CalibrationFactorSNIF_UserLevel"] = ((byte)value).ToString(); } }
        // access rights
        private static string _CalibrationFactorXL_UserLevel
        {
            get
            {
                string key = "CalibrationFactorXL_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL3_INTEGRATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel CalibrationFactorXL_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["CalibrationFactorXL_UserLevel"]); } set { m_settings["CalibrationFactorXL_UserLevel"] = ((byte)value).ToString(); } }
        // access rights
        private static string _CalibrationFactorVAC_UserLevel
        {
            get
            {
                string key = "CalibrationFactorVAC_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL3_INTEGRATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel CalibrationFactorVAC_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["CalibrationFactorVAC_UserLevel"]); } set { m_settings["CalibrationFactorVAC_UserLevel"] = ((byte)value).ToString(); } }
        private static string _EmissionSetCurrent_UserLevel
        {
            // Falls back to LEVEL4_SERVICE, even though it sits in the level 3 region.
            get
            {
                string key = "EmissionSetCurrent_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL4_SERVICE;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel EmissionSetCurrent_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["EmissionSetCurrent_UserLevel"]); } set { m_settings["EmissionSetCurrent_UserLevel"] = ((byte)value).ToString(); } }
        // access rights
        private static string _LeakrateThresholdFilter_UserLevel
        {
            get
            {
                // LeakrateThresholdFilter_UserLevel falls back to LEVEL3_INTEGRATOR. The two
                // machine factor keys below do the same.
                string key = "LeakrateThresholdFilter_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL3_INTEGRATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel LeakrateThresholdFilter_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["LeakrateThresholdFilter_UserLevel"]); } set { m_settings["LeakrateThresholdFilter_UserLevel"] = ((byte)value).ToString(); } }
        // access rights
        private static string _MachineFactorSNIF_UserLevel
        {
            get
            {
                string key = "MachineFactorSNIF_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL3_INTEGRATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel MachineFactorSNIF_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["MachineFactorSNIF_UserLevel"]); } set { m_settings["MachineFactorSNIF_UserLevel"] = ((byte)value).ToString(); } }
        // access rights
        private static string _MachineFactorVAC_UserLevel
        {
            get
            {
                string key = "MachineFactorVAC_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL3_INTEGRATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel MachineFactorVAC_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["MachineFactorVAC_UserLevel"]); } set { m_settings["MachineFactorVAC_UserLevel"] = ((byte)value).ToString(); } }
        // access rights
        private static string _MinPressureSniffer_UserLevel
        {
            get
            {
                // The six minimum and maximum pressure keys for sniffer, XL sniffer and AQ mode
                // all fall back to LEVEL3_INTEGRATOR.
                string key = "MinPressureSniffer_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL3_INTEGRATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel MinPressureSniffer_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["MinPressureSniffer_UserLevel"]); } set { m_settings["MinPressureSniffer_UserLevel"] = ((byte)value).ToString(); } }
        // access rights
        private static string _MaxPressureSniffer_UserLevel
        {
            get
            {
                string key = "MaxPressureSniffer_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL3_INTEGRATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel MaxPressureSniffer_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["MaxPressureSniffer_UserLevel"]); } set { m_settings["MaxPressureSniffer_UserLevel"] = ((byte)value).ToString(); } }
        // access rights
        private static string _MinPressureXLSniffer_UserLevel
        {
            get
            {
                string key = "MinPressureXLSniffer_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL3_INTEGRATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel MinPressureXLSniffer_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["MinPressureXLSniffer_UserLevel"]); } set { m_settings["MinPressureXLSniffer_UserLevel"] = ((byte)value).ToString(); } }
        // access rights
        private static string _MaxPressureXLSniffer_UserLevel
        {
            get
            {
                string key = "MaxPressureXLSniffer_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL3_INTEGRATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel MaxPressureXLSniffer_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["MaxPressureXLSniffer_UserLevel"]); } set { m_settings["MaxPressureXLSniffer_UserLevel"] = ((byte)value).ToString(); } }
        // access rights
        private static string _MinPressureAQMode_UserLevel
        {
            get
            {
                string key = "MinPressureAQMode_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL3_INTEGRATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel MinPressureAQMode_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["MinPressureAQMode_UserLevel"]); } set { m_settings["MinPressureAQMode_UserLevel"] = ((byte)value).ToString(); } }
        // access rights
        private static string _MaxPressureAQMode_UserLevel
        {
            get
            {
                string key = "MaxPressureAQMode_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL3_INTEGRATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel MaxPressureAQMode_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["MaxPressureAQMode_UserLevel"]); } set { m_settings["MaxPressureAQMode_UserLevel"] = ((byte)value).ToString(); } }
        // access rights
        private static string _TLexternSNIF_UserLevel
        {
            get
            {
                // The three test leak keys, extern SNIF, extern VAC and intern, fall back to
                // LEVEL3_INTEGRATOR.
                string key = "TLexternSNIF_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL3_INTEGRATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel TLexternSNIF_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["TLexternSNIF_UserLevel"]); } set { m_settings["TLexternSNIF_UserLevel"] = ((byte)value).ToString(); } }
        // access rights
        private static string _TLexternVAC_UserLevel
        {
            get
            {
                string key = "TLexternVAC_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL3_INTEGRATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel TLexternVAC_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["TLexternVAC_UserLevel"]); } set { m_settings["TLexternVAC_UserLevel"] = ((byte)value).ToString(); } }
        // access rights
        private static string _TLintern_UserLevel
        {
            get
            {
                string key = "TLintern_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL3_INTEGRATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel TLintern_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["TLintern_UserLevel"]); } set { m_settings["TLintern_UserLevel"] = ((byte)value).ToString(); } }
        // access rights
        private static string _TriggerMBARLS_UserLevel
        {
            get
            {
                // Falls back to LEVEL2_SUPERVISOR, lower than its neighbours in this region.
                string key = "TriggerMBARLS_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL2_SUPERVISOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel TriggerMBARLS_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["TriggerMBARLS_UserLevel"]); } set { m_settings["TriggerMBARLS_UserLevel"] = ((byte)value).ToString(); } }
        // access rights
        private static string _Value500GOhm_UserLevel
        {
            get
            {
                // Falls back to LEVEL4_SERVICE, matching ResetSettingsAccessToDefault.
                string key = "Value500GOhm_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL4_SERVICE;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel Value500GOhm_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["Value500GOhm_UserLevel"]); } set { m_settings["Value500GOhm_UserLevel"] = ((byte)value).ToString(); } }
        #endregion // Level3 - Access rights

        #region Level3 - Access rights
        // access rights
        private static string _GasPercentage_UserLevel
        {
            get
            {
                // GasPercentage_UserLevel, the two leak rate limit keys and the IZero3 time
                // constant key fall back to LEVEL3_INTEGRATOR.
                string key = "GasPercentage_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL3_INTEGRATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel GasPercentage_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["GasPercentage_UserLevel"]); } set { m_settings["GasPercentage_UserLevel"] = ((byte)value).ToString(); } }
        // access rights
        private static string _LeakrateLimitsVAC_UserLevel
        {
            get
            {
                string key = "LeakrateLimitsVAC_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL3_INTEGRATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel LeakrateLimitsVAC_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["LeakrateLimitsVAC_UserLevel"]); } set { m_settings["LeakrateLimitsVAC_UserLevel"] = ((byte)value).ToString(); } }
        // access rights
        private static string _LeakrateLimitsSNIF_UserLevel
        {
            get
            {
                string key = "LeakrateLimitsSNIF_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL3_INTEGRATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel LeakrateLimitsSNIF_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["LeakrateLimitsSNIF_UserLevel"]); } set { m_settings["LeakrateLimitsSNIF_UserLevel"] = ((byte)value).ToString(); } }
        // access rights
        private static string _IZero3TimeConstantH2_UserLevel
        {
            get
            {
                string key = "IZero3TimeConstantH2_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL3_INTEGRATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel IZero3TimeConstantH2_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["IZero3TimeConstantH2_UserLevel"]); } set { m_settings["IZero3TimeConstantH2_UserLevel"] = ((byte)value).ToString(); } }

        #endregion // Level3 - Access rights

        #region Level4 - Access rights
        // access rights
        private static string _AmplifierControlLocation_UserLevel
        {
            get
            {
                // The amplifier and anode voltage keys in this region fall back to LEVEL4_SERVICE.
                string key = "AmplifierControlLocation_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL4_SERVICE;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel AmplifierControlLocation_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["AmplifierControlLocation_UserLevel"]); } set { m_settings["AmplifierControlLocation_UserLevel"] = ((byte)value).ToString(); } }
        // access rights
        private static string _AmplifierRange_UserLevel
        {
            get
            {
                string key = "AmplifierRange_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL4_SERVICE;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel AmplifierRange_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["AmplifierRange_UserLevel"]); } set { m_settings["AmplifierRange_UserLevel"] = ((byte)value).ToString(); } }
        // access rights
        private static string _AmplifierAlternatingMonitoring_UserLevel
        {
            get
            {
                string key = "AmplifierAlternatingMonitoring_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL4_SERVICE;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel AmplifierAlternatingMonitoring_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["AmplifierAlternatingMonitoring_UserLevel"]); } set { m_settings["AmplifierAlternatingMonitoring_UserLevel"] = ((byte)value).ToString(); } }
        // access rights
        private static string _AmplifierTestAtCal_UserLevel
        {
            get
            {
                // Falls back to LEVEL4_SERVICE like the other amplifier keys, while
                // ResetSettingsAccessToDefault assigns LEVEL3_INTEGRATOR.
                string key = "AmplifierTestAtCal_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL4_SERVICE;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel AmplifierTestAtCal_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["AmplifierTestAtCal_UserLevel"]); } set { m_settings["AmplifierTestAtCal_UserLevel"] = ((byte)value).ToString(); } }
        // access rights
        private static string _AnodeVoltageM2_UserLevel
        {
            get
            {
                string key = "AnodeVoltageM2_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL4_SERVICE;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel AnodeVoltageM2_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["AnodeVoltageM2_UserLevel"]); } set { m_settings["AnodeVoltageM2_UserLevel"] = ((byte)value).ToString(); } }
        // access rights
        private static string _AnodeVoltageM3_UserLevel
        {
            get
            {
                string key = "AnodeVoltageM3_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL4_SERVICE;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel AnodeVoltageM3_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["AnodeVoltageM3_UserLevel"]); } set { m_settings["AnodeVoltageM3_UserLevel"] = ((byte)value).ToString(); } }
        // access rights
        private static string _AnodeVoltageM4_UserLevel
        {
            get
            {
                string key = "AnodeVoltageM4_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL4_SERVICE;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel AnodeVoltageM4_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["AnodeVoltageM4_UserLevel"]); } set { m_settings["AnodeVoltageM4_UserLevel"] = ((byte)value).ToString(); } }
        #endregion // Level4 - Access rights

        #region Level3 - Access rights
        // access rights
        private static string _AnalogOutputsConfigIO_UserLevel
        {
            get
            {
                // The three analog output keys and the two calibration prompt keys fall back to
                // LEVEL3_INTEGRATOR.
                string key = "AnalogOutputsConfigIO_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL3_INTEGRATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel AnalogOutputsConfigIO_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["AnalogOutputsConfigIO_UserLevel"]); } set { m_settings["AnalogOutputsConfigIO_UserLevel"] = ((byte)value).ToString(); } }
        // access rights
        private static string _AnalogOutputsScaleIO_UserLevel
        {
            get
            {
                string key = "AnalogOutputsScaleIO_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL3_INTEGRATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel AnalogOutputsScaleIO_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["AnalogOutputsScaleIO_UserLevel"]); } set { m_settings["AnalogOutputsScaleIO_UserLevel"] = ((byte)value).ToString(); } }
        // access rights
        private static string _AnalogOutputsUpperExpIO_UserLevel
        {
            get
            {
                string key = "AnalogOutputsUpperExpIO_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL3_INTEGRATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel AnalogOutputsUpperExpIO_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["AnalogOutputsUpperExpIO_UserLevel"]); } set { m_settings["AnalogOutputsUpperExpIO_UserLevel"] = ((byte)value).ToString(); } }
        // access rights
        private static string _CalibrationInquiry_UserLevel
        {
            get
            {
                string key = "CalibrationInquiry_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL3_INTEGRATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel CalibrationInquiry_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["CalibrationInquiry_UserLevel"]); } set { m_settings["CalibrationInquiry_UserLevel"] = ((byte)value).ToString(); } }
        // access rights
        private static string _CalibrationMessages_UserLevel
        {
            get
            {
                string key = "CalibrationMessages_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL3_INTEGRATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel CalibrationMessages_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["CalibrationMessages_UserLevel"]); } set { m_settings["CalibrationMessages_UserLevel"] = ((byte)value).ToString(); } }

        #endregion // Level3 - Access rights

        #region Level2 - Access rights
        // access rights
        private static string _CalMateMode_UserLevel
        {
            get
            {
                // Falls back to LEVEL2_SUPERVISOR, matching the access reset.
                string key = "CalMateMode_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL2_SUPERVISOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel CalMateMode_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["CalMateMode_UserLevel"]); } set { m_settings["CalMateMode_UserLevel"] = ((byte)value).ToString(); } }

        #endregion // Level2 - Access rights

        #region Level3 - Access rights
        // access rights
        private static string _CathodeSelection_UserLevel
        {
            get
            {
                // The keys from cathode selection to leak rate filter in this region all fall back
                // to LEVEL3_INTEGRATOR.
                string key = "CathodeSelection_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL3_INTEGRATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel CathodeSelection_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["CathodeSelection_UserLevel"]); } set { m_settings["CathodeSelection_UserLevel"] = ((byte)value).ToString(); } }
        // access rights
        private static string _CompatibilityMode_UserLevel
        {
            get
            {
                string key = "CompatibilityMode_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL3_INTEGRATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel CompatibilityMode_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["CompatibilityMode_UserLevel"]); } set { m_settings["CompatibilityMode_UserLevel"] = ((byte)value).ToString(); } }
        // access rights
        private static string _SwitchInterfaceProtocol_UserLevel
        {
            get
            {
                string key = "SwitchInterfaceProtocol_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL3_INTEGRATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel SwitchInterfaceProtocol_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["SwitchInterfaceProtocol_UserLevel"]); } set { m_settings["SwitchInterfaceProtocol_UserLevel"] = ((byte)value).ToString(); } }
        // access rights
        private static string _IOPLCInputConfig_UserLevel
        {
            get
            {
                string key = "IOPLCInputConfig_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL3_INTEGRATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel IOPLCInputConfig_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["IOPLCInputConfig_UserLevel"]); } set { m_settings["IOPLCInputConfig_UserLevel"] = ((byte)value).ToString(); } }
        // access rights
        private static string _IOPLCOutputConfig_UserLevel
        {
            get
            {
                string key = "IOPLCOutputConfig_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL3_INTEGRATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel IOPLCOutputConfig_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["IOPLCOutputConfig_UserLevel"]); } set { m_settings["IOPLCOutputConfig_UserLevel"] = ((byte)value).ToString(); } }
        // access rights
        private static string _EmissionOnOff_UserLevel
        {
            get
            {
                string key = "EmissionOnOff_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL3_INTEGRATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel EmissionOnOff_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["EmissionOnOff_UserLevel"]); } set { m_settings["EmissionOnOff_UserLevel"] = ((byte)value).ToString(); } }
        // access rights
        private static string _FieldBusProfile_UserLevel
        {
            get
            {
                string key = "FieldBusProfile_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL3_INTEGRATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel FieldBusProfile_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["FieldBusProfile_UserLevel"]); } set { m_settings["FieldBusProfile_UserLevel"] = ((byte)value).ToString(); } }
        // access rights
        private static string _LeakrateFilter_UserLevel
        {
            get
            {
                string key = "LeakrateFilter_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL3_INTEGRATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel LeakrateFilter_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["LeakrateFilter_UserLevel"]); } set { m_settings["LeakrateFilter_UserLevel"] = ((byte)value).ToString(); } }
        #endregion // Level3 - Access rights

        #region Level3 - Access rights
        // access rights
        private static string _FlowControl_UserLevel
        {
            get
            {
                // Falls back to LEVEL3_INTEGRATOR, while ResetSettingsAccessToDefault assigns
                // LEVEL2_SUPERVISOR.
                string key = "FlowControl_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL3_INTEGRATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel FlowControl_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["FlowControl_UserLevel"]); } set { m_settings["FlowControl_UserLevel"] = ((byte)value).ToString(); } }

        #endregion // Level3 - Access rights

        #region Level3 - Access rights
        // access rights
        private static string _SearchMode_UserLevel
        {
            get
            {
                string key = "SearchMode_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL3_INTEGRATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel SearchMode_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["SearchMode_UserLevel"]); } set { m_settings["SearchMode_UserLevel"] = ((byte)value).ToString(); } }
        // access rights
        private static string _SnifferZeroKeyEnable_UserLevel
        {
            get
            {
                // The stored key is ZeroSnifferKeyEnable_UserLevel, with a word order that differs
                // from the property name. The public property uses the same key, so the two stay
                // consistent.
                string key = "ZeroSnifferKeyEnable_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL3_INTEGRATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        /// <summary>
        /// Reads and writes ZeroSnifferKeyEnable_UserLevel, the same key the validator above
        /// creates.
        /// </summary>
        public static FormMain.UserLevel SnifferZeroKeyEnable_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["ZeroSnifferKeyEnable_UserLevel"]); } set { m_settings["ZeroSnifferKeyEnable_UserLevel"] = ((byte)value).ToString(); } }
        // access rights
        private static string _SnifferFlowKeyEnable_UserLevel
        {
            get
            {
                // The sniffer flow key, LED, detection and beep keys fall back to
                // LEVEL3_INTEGRATOR.
                string key = "SnifferFlowKeyEnable_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL3_INTEGRATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel SnifferFlowKeyEnable_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["SnifferFlowKeyEnable_UserLevel"]); } set { m_settings["SnifferFlowKeyEnable_UserLevel"] = ((byte)value).ToString(); } }
        // access rights
        private static string _SnifferLEDBrightness_UserLevel
        {
            get
            {
                string key = "SnifferLEDBrightness_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL3_INTEGRATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel SnifferLEDBrightness_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["SnifferLEDBrightness_UserLevel"]); } set { m_settings["SnifferLEDBrightness_UserLevel"] = ((byte)value).ToString(); } }
        // access rights
        private static string _SnifferLEDAlarmConfig_UserLevel
        {
            get
            {
                string key = "SnifferLEDAlarmConfig_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL3_INTEGRATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel SnifferLEDAlarmConfig_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["SnifferLEDAlarmConfig_UserLevel"]); } set { m_settings["SnifferLEDAlarmConfig_UserLevel"] = ((byte)value).ToString(); } }
        // access rights
        private static string _SnifferDetection_UserLevel
        {
            get
            {
                string key = "SnifferDetection_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL3_INTEGRATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel SnifferDetection_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["SnifferDetection_UserLevel"]); } set { m_settings["SnifferDetection_UserLevel"] = ((byte)value).ToString(); } }
        // access rights
        private static string _SnifferBeep_UserLevel
        {
            get
            {
                string key = "SnifferBeep_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL3_INTEGRATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel SnifferBeep_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["SnifferBeep_UserLevel"]); } set { m_settings["SnifferBeep_UserLevel"] = ((byte)value).ToString(); } }
        #endregion //Level3 - Access rights

        #region Level1 - Access rights
        // access rights
        private static string _SpeakerVolume_UserLevel
        {
            get
            {
                // The speaker volume and audio alarm type keys fall back to LEVEL1_OPERATOR, the
                // lowest level.
                string key = "SpeakerVolume_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL1_OPERATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel SpeakerVolume_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["SpeakerVolume_UserLevel"]); } set { m_settings["SpeakerVolume_UserLevel"] = ((byte)value).ToString(); } }
        // access rights
        private static string _AudioAlarmType_UserLevel
        {
            get
            {
                string key = "AudioAlarmType_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL1_OPERATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel AudioAlarmType_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["AudioAlarmType_UserLevel"]); } set { m_settings["AudioAlarmType_UserLevel"] = ((byte)value).ToString(); } }
        #endregion //Level1 - Access rights

        #region Level3 - Access rights
        // access rights
        private static string _ProtocolIO_UserLevel
        {
            get
            {
                // ProtocolIO_UserLevel and the machine factor standby, maintenance and mass keys
                // fall back to LEVEL3_INTEGRATOR.
                string key = "ProtocolIO_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL3_INTEGRATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel ProtocolIO_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["ProtocolIO_UserLevel"]); } set { m_settings["ProtocolIO_UserLevel"] = ((byte)value).ToString(); } }
        // access rights
        private static string _MachineFactorStandby_UserLevel
        {
            get
            {
                string key = "MachineFactorStandby_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL3_INTEGRATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel MachineFactorStandby_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["MachineFactorStandby_UserLevel"]); } set { m_settings["MachineFactorStandby_UserLevel"] = ((byte)value).ToString(); } }
        // access rights
        private static string _MaintenanceOnOff_UserLevel
        {
            get
            {
                String key = "MaintenanceOnOff_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL3_INTEGRATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel MaintenanceOnOff_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["MaintenanceOnOff_UserLevel"]); } set { m_settings["MaintenanceOnOff_UserLevel"] = ((byte)value).ToString(); } }
        // access rights
        private static string _Mass_UserLevel
        {
            get
            {
                string key = "Mass_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL3_INTEGRATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel Mass_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["Mass_UserLevel"]); } set { m_settings["Mass_UserLevel"] = ((byte)value).ToString(); } }
        #endregion //Level3 - Access rights

        #region Level2 - Access rights
        // access rights
        private static string _MeasurementTime_UserLevel
        {
            get
            {
                // MeasurementTime_UserLevel, ZeroTimeAQ_UserLevel, ChamberVolume_UserLevel and
                // Start_UserLevel fall back to LEVEL2_SUPERVISOR.
                string key = "MeasurementTime_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL2_SUPERVISOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel MeasurementTime_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["MeasurementTime_UserLevel"]); } set { m_settings["MeasurementTime_UserLevel"] = ((byte)value).ToString(); } }
        // access rights
        private static string _ZeroTimeAQ_UserLevel
        {
            get
            {
                string key = "ZeroTimeAQ_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL2_SUPERVISOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel ZeroTimeAQ_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["ZeroTimeAQ_UserLevel"]); } set { m_settings["ZeroTimeAQ_UserLevel"] = ((byte)value).ToString(); } }
        // access rights
        private static string _ChamberVolume_UserLevel
        {
            get
            {
                string key = "ChamberVolume_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL2_SUPERVISOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel ChamberVolume_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["ChamberVolume_UserLevel"]); } set { m_settings["ChamberVolume_UserLevel"] = ((byte)value).ToString(); } }
        // access rights
        private static string _Start_UserLevel
        {
            get
            {
                string key = "Start_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL2_SUPERVISOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel Start_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["Start_UserLevel"]); } set { m_settings["Start_UserLevel"] = ((byte)value).ToString(); } }
        #endregion // Level2 - Access rights

        #region Level3 - Access rights
        // access rights
        private static string _TMPOnOff_UserLevel
        {
            get
            {
                // The three TMP keys and the three unit keys below fall back to LEVEL3_INTEGRATOR.
                string key = "TMPOnOff_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL3_INTEGRATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel TMPOnOff_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["TMPOnOff_UserLevel"]); } set { m_settings["TMPOnOff_UserLevel"] = ((byte)value).ToString(); } }
        // access rights
        private static string _TMPSetFrequency_UserLevel
        {
            get
            {
                string key = "TMPSetFrequency_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL3_INTEGRATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel TMPSetFrequency_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["TMPSetFrequency_UserLevel"]); } set { m_settings["TMPSetFrequency_UserLevel"] = ((byte)value).ToString(); } }
        // access rights
        private static string _TMPFanOutput_UserLevel
        {
            get
            {
                string key = "TMPFanOutput_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL3_INTEGRATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel TMPFanOutput_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["TMPFanOutput_UserLevel"]); } set { m_settings["TMPFanOutput_UserLevel"] = ((byte)value).ToString(); } }
        // access rights
        private static string _LeakUnitVac_UserLevel
        {
            get
            {
                string key = "LeakUnitVac_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL3_INTEGRATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel LeakUnitVac_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["LeakUnitVac_UserLevel"]); } set { m_settings["LeakUnitVac_UserLevel"] = ((byte)value).ToString(); } }
        // access rights
        private static string _LeakUnitSnif_UserLevel
        {
            get
            {
                string key = "LeakUnitSnif_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL3_INTEGRATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel LeakUnitSnif_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["LeakUnitSnif_UserLevel"]); } set { m_settings["LeakUnitSnif_UserLevel"] = ((byte)value).ToString(); } }
        // access rights
        private static string _PressureUnit_UserLevel
        {
            get
            {
                string key = "PressureUnit_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL3_INTEGRATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel PressureUnit_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["PressureUnit_UserLevel"]); } set { m_settings["PressureUnit_UserLevel"] = ((byte)value).ToString(); } }
        #endregion //Level3 - Access rights

        #region Level3 - Access rights
        // access rights
        private static string _OperationMode_UserLevel
        {
            get
            {
                // OperationMode_UserLevel falls back to LEVEL3_INTEGRATOR.
                string key = "OperationMode_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL3_INTEGRATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel OperationMode_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["OperationMode_UserLevel"]); } set { m_settings["OperationMode_UserLevel"] = ((byte)value).ToString(); } }
        #endregion // Level3 - Access rights

        #region Level2 - Access rights
        // access rights
        private static string _InternalTestleakOpCl_UserLevel
        {
            get
            {
                // The internal test leak, gas ballast and zero on/off keys fall back to
                // LEVEL2_SUPERVISOR.
                string key = "InternalTestleakOpCl_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL2_SUPERVISOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel InternalTestleakOpCl_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["InternalTestleakOpCl_UserLevel"]); } set { m_settings["InternalTestleakOpCl_UserLevel"] = ((byte)value).ToString(); } }
        // access rights
        private static string _GasballastMode_UserLevel
        {
            get
            {
                string key = "GasballastMode_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL2_SUPERVISOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel GasballastMode_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["GasballastMode_UserLevel"]); } set { m_settings["GasballastMode_UserLevel"] = ((byte)value).ToString(); } }
        // access rights
        private static string _ZeroOnOff_UserLevel
        {
            get
            {
                string key = "ZeroOnOff_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL2_SUPERVISOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel ZeroOnOff_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["ZeroOnOff_UserLevel"]); } set { m_settings["ZeroOnOff_UserLevel"] = ((byte)value).ToString(); } }
        #endregion //Level2 - Access rights

        #region Level3 - Access rights
        // access rights
        private static string _ZeroWithStart_UserLevel
        {
            get
            {
                // The four zero-related keys in this region fall back to LEVEL3_INTEGRATOR.
                string key = "ZeroWithStart_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL3_INTEGRATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel ZeroWithStart_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["ZeroWithStart_UserLevel"]); } set { m_settings["ZeroWithStart_UserLevel"] = ((byte)value).ToString(); } }
        // access rights
        private static string _ZeroMode_UserLevel
        {
            get
            {
                string key = "ZeroMode_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL3_INTEGRATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel ZeroMode_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["ZeroMode_UserLevel"]); } set { m_settings["ZeroMode_UserLevel"] = ((byte)value).ToString(); } }
        // access rights
        private static string _ZeroModeEcoBoost_UserLevel
        {
            get
            {
                string key = "ZeroModeEcoBoost_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL3_INTEGRATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel ZeroModeEcoBoost_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["ZeroModeEcoBoost_UserLevel"]); } set { m_settings["ZeroModeEcoBoost_UserLevel"] = ((byte)value).ToString(); } }
        // access rights
        private static string _ZeroTime_UserLevel
        {
            get
            {
                string key = "ZeroTime_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL3_INTEGRATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel ZeroTime_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["ZeroTime_UserLevel"]); } set { m_settings["ZeroTime_UserLevel"] = ((byte)value).ToString(); } }
        #endregion //Level3 - Access rights

        #region Level2 - Access rights
        // access rights
        private static string _EquivalenceGasFactorSNIF_UserLevel
        {
            get
            {
                // EquivalenceGasFactorSNIF_UserLevel and MolarMassEquivalenceGas_UserLevel fall
                // back to LEVEL2_SUPERVISOR.
                string key = "EquivalenceGasFactorSNIF_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL2_SUPERVISOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel EquivalenceGasFactorSNIF_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["EquivalenceGasFactorSNIF_UserLevel"]); } set { m_settings["EquivalenceGasFactorSNIF_UserLevel"] = ((byte)value).ToString(); } }
        // access rights
        private static string _MolarMassEquivalenceGas_UserLevel
        {
            get
            {
                string key = "MolarMassEquivalenceGas_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL2_SUPERVISOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel MolarMassEquivalenceGas_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["MolarMassEquivalenceGas_UserLevel"]); } set { m_settings["MolarMassEquivalenceGas_UserLevel"] = ((byte)value).ToString(); } }
        #endregion //Level2 - Access rights

        #region Level3 - Access rights
        // access rights
        private static string _WarningsShownAsErrors_UserLevel
        {
            get
            {
                // Falls back to LEVEL3_INTEGRATOR.
                string key = "WarningsShownAsErrors_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL3_INTEGRATOR;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel WarningsShownAsErrors_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["WarningsShownAsErrors_UserLevel"]); } set { m_settings["WarningsShownAsErrors_UserLevel"] = ((byte)value).ToString(); } }
        // access rights
        private static string _RangeDownDelay500GOhm_UserLevel
        {
            get
            {
                // Falls back to LEVEL4_SERVICE, even though it sits in the level 3 region.
                string key = "RangeDownDelay500GOhm_UserLevel";
                FormMain.UserLevel def = FormMain.UserLevel.LEVEL4_SERVICE;
                return UserLevelFromKey(key, ((byte)def).ToString());
            }
        }
        public static FormMain.UserLevel RangeDownDelay500GOhm_UserLevel { get { return (FormMain.UserLevel)Byte.Parse(m_settings["RangeDownDelay500GOhm_UserLevel"]); } set { m_settings["RangeDownDelay500GOhm_UserLevel"] = ((byte)value).ToString(); } }
        #endregion //Level3 - Access rights

        // access rights
        public static FormMain.UserLevel P3TransmitterMode_UserLevel { get { return _P3TransmitterMode_UserLevel; } }
        /// <summary>
        /// These return the compile-time LEVEL4_SERVICE fields from the top of the class. No file
        /// key, setter or reset changes them.
        /// </summary>
        public static FormMain.UserLevel P4TransmitterMode_UserLevel { get { return _P4TransmitterMode_UserLevel; } }
        public static FormMain.UserLevel P3PressureMinMax_UserLevel { get { return _P3PressureMinMax_UserLevel; } }
        public static FormMain.UserLevel P3VoltageMinMax_UserLevel { get { return _P3VoltageMinMax_UserLevel; } }
        public static FormMain.UserLevel P4PressureMinMax_UserLevel { get { return _P4PressureMinMax_UserLevel; } }
        public static FormMain.UserLevel P4CurrentMinMax_UserLevel { get { return _P4CurrentMinMax_UserLevel; } }


        /// <summary>
        /// Selects which favorites set ResetSettingsParameterToDefault applies and how much it
        /// resets. Unlisted values take the SET_VER1 branch.
        /// </summary>
        public enum ParameterResetMode
        {
            /// <summary>
            /// Also resets both decade limits, both leak units and the language to "en", then
            /// reloads strings.
            /// </summary>
            SET_VER1,
            /// <summary>
            /// Uses the same favorites set as SET_VER1 but leaves limits, units and language
            /// unchanged.
            /// </summary>
            SET_VER2,
            /// <summary>
            /// Applies the ACCU compatibility favorites.
            /// </summary>
            SET_AQ,
            /// <summary>
            /// Applies the SL3000 compatibility favorites.
            /// </summary>
            SET_SL3000,
            /// <summary>
            /// Applies the AQ_2 compatibility favorites.
            /// </summary>
            SET_AQ_2,
        }
    }
}
