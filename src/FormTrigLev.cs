/*
 * Builds one numeric or text entry form and configures it for whichever setting the
 * FormTrigLevSettings value passed to the constructor names. The constructor first assigns the
 * button images and fonts from Program, counts the instance in FormMain.FormCounter and records
 * the active user level. A single switch then does the per-setting work: it sets the caption,
 * calls InitFormType with the display format, stores RequestedUserLevel and bPARWritable, and
 * queues reads of the device parameters that setting needs. Most cases then start timerUpdate and
 * call update_display. The caption length is checked last, just before layout resumes.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Resources;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace LDS3000RC
{
	public partial class FormTrigLev : System.Windows.Forms.Form
  {
    bool[] MausDown = new bool[15];   
    /// <summary>
    /// Holds up to 12 entry characters. Each case preloads only the prefix its format uses: 4 for
    /// PIN cases, 7 for serial numbers, 8 for the equivalence gas name and EnteredPosMax for the
    /// license key. Slots not written here keep the default '\0' char from the array allocation.
    /// </summary>
    char[] EnteredString = new char[12];    
    int    CursorPosMax = 5;
    int    LastKeyIndex = -1;
    /// <summary>
    /// Starts true. Cases that never assign it keep the form writable: the three SetPin cases, Pin,
    /// SerialNo, SetPinAccu, EquivalenceGasName and the default case. The other cases copy the
    /// bWritable flag of the parameter they edit, or force it to true.
    /// </summary>
    bool bPARWritable = true;
    String RandomAccessNumber = "";
    String RandomAccessNumberDisplay = "";
    /// <summary>
    /// f is stored as MainForm and i as FormVersion. FormVersion must be assigned before the switch
    /// below, because every case choice depends on it.
    /// </summary>
    public FormTrigLev( FormMain f, FormTrigLevSettings i)
    {
      // InitializeComponent has to run first, because it creates the picture boxes, labels and
      // timer that the following lines configure.
      InitializeComponent();
      // Paired with the ResumeLayout call at the end of the constructor, so the many property
      // changes below trigger a single layout pass instead of one per change.
      SuspendLayout();
      // Set before the switch, which reads it to pick the case and to compute mass and limit
      // indexes.
      FormVersion         = i;
      BackColor           = Program.BackgroundColor;
      // The images form a repeating pattern. Boxes 1, 4 and 7 take the left image, boxes 2, 5 and
      // 8 the middle image, and boxes 3, 6 and 9 the right image, while box 0 uses the middle
      // image. A picture box added to the form needs its own line here, or it keeps whatever image
      // the designer gave it.
      pictureBox0.Image      = Program.MeasButtonMiddle;
      pictureBox1.Image      = Program.MeasButtonLeft;
      pictureBox2.Image      = Program.MeasButtonMiddle;
      pictureBox3.Image      = Program.MeasButtonRight;
      pictureBox4.Image      = Program.MeasButtonLeft;
      pictureBox5.Image      = Program.MeasButtonMiddle;
      pictureBox6.Image      = Program.MeasButtonRight;
      pictureBox7.Image      = Program.MeasButtonLeft;
      pictureBox8.Image      = Program.MeasButtonMiddle;
      pictureBox9.Image      = Program.MeasButtonRight;
      pictureBoxCursorRight.Image       = Program.MeasButtonRight;
      pictureBoxCursorLeft.Image        = Program.MeasButtonLeft;
      pictureBoxLeft.Image = Program.MeasButtonLeft;
      pictureBoxMiddle.Image = Program.MeasButtonMiddle;
      pictureBoxRight.Image = Program.MeasButtonRight;
      MainForm            = f;
      // Raises the static FormMain.FormCounter once for every instance constructed, whichever case
      // the switch later takes.
      FormMain.FormCounter++;
      // The cursor starts at position 0 before any case preloads EnteredString or calls
      // InitFormType.
      CursorPos           = 0;
      // The caption uses font slot 3 of Program.drawFont_Reg and the unit label uses slot 1. Both
      // take CaptionColor.
      labelCaption.Font       = Program.drawFont_Reg[3];
      labelCaption.ForeColor  = Program.CaptionColor;
      labelUnit.Font          = Program.drawFont_Reg[1];
      labelUnit.ForeColor     = Program.CaptionColor;     
      // Copies the level in effect at construction. RequestedUserLevel, set inside the switch, is
      // the level the chosen setting demands, so both values are available once the constructor
      // returns.
      ActiveUserLevel     = FormMain.ActiveUserLevel;
      
      // Only some cases assign these locals. Each case that reads one assigns it first within the
      // same case, so no value carries over between cases.
      String CaptionTag;
      int index;
      int massindex;
      Param.MinMaxIndex minMaxIndex;
      Param.LeakrateLimitsIndex leakrateLimitsIndex;

      // Most parameter cases follow the same order: caption, InitFormType, RequestedUserLevel,
      // bPARWritable, queued reads, timerUpdate, update_display. The default case only starts the
      // timer; it leaves the caption, format and requested level unset and skips update_display.
      switch( FormVersion )
      {
        case FormTrigLevSettings.Trigger1:  
        case FormTrigLevSettings.Trigger2:
        case FormTrigLevSettings.Trigger3:
        case FormTrigLevSettings.Trigger4:

          index = (int)FormVersion + 1;    //  FormVersion = 0,..,3 => index = Param.TriggerMBARx = 1,2,3,4

          // Example: Trigger3 has FormVersion 2, so index is 3 and CaptionTag is "_T3". The "D1"
          // format writes at least one digit, so each trigger needs its own resource key with the
          // matching suffix.
          CaptionTag = "_T" + index.ToString("D1");

          // The resource key is the parameter name with the trigger suffix appended. StringRes.Get
          // receives the composed key, not the bare parameter name.
          labelCaption.Text = StringRes.Get(Param.TriggerMBARLS.Name + CaptionTag);
          InitFormType( FormTrigLevType.FloatE10 );
          RequestedUserLevel  = Settings.TriggerMBARLS_UserLevel;
          bPARWritable = Param.TriggerMBARLS.bWritable;
          // All four trigger cases read the same TriggerMBARLS parameter. In this constructor the
          // trigger index only shapes the caption.
          FormMain.ReadParameterWithNotification(Param.TriggerMBARLS);
          // Reads are queued before timerUpdate starts, and update_display runs once right away.
          // Every case that reads a device parameter keeps this same order.
          timerUpdate.Enabled = true;
          update_display();
          break;

        case FormTrigLevSettings.CalFactorVAC_M2:
        case FormTrigLevSettings.CalFactorVAC_M3:
        case FormTrigLevSettings.CalFactorVAC_M4:

          // This maps CalFactorVAC_M2..M4 onto Param.MassIndex by their distance from
          // CalFactorVAC_M2. The three members must stay consecutive and in this order in
          // FormTrigLevSettings. The same rule applies to every "FormVersion - ..." below.
          massindex = FormVersion - FormTrigLevSettings.CalFactorVAC_M2;

          // Subtracting two FormTrigLevSettings values yields an int. For example, CalFactorVAC_M3
          // gives massindex 1, which is cast to Param.MassIndex; GetMassNameFromIndex supplies the
          // text appended after a space.
          labelCaption.Text = StringRes.Get(Param.CalibrationFactorVAC.Name) + " " + Param.GetMassNameFromIndex((Param.MassIndex)massindex);
          InitFormType( FormTrigLevType.FloatE10 );
          RequestedUserLevel  = Settings.CalibrationFactorVAC_UserLevel;
          bPARWritable = Param.CalibrationFactorVAC.bWritable;
          // All three mass cases read the one CalibrationFactorVAC parameter. massindex is used
          // only for the caption here.
          FormMain.ReadParameterWithNotification(Param.CalibrationFactorVAC);
          timerUpdate.Enabled = true;
          update_display();
          break;

        case FormTrigLevSettings.MachineFactor_M2:
        case FormTrigLevSettings.MachineFactor_M3:
        case FormTrigLevSettings.MachineFactor_M4:

          // Offset mapping as for the VAC calibration factor, based on MachineFactor_M2.
          massindex = FormVersion - FormTrigLevSettings.MachineFactor_M2;

          // Caption is built as in the VAC calibration case: the resource text for the parameter
          // name, a space, then the mass name for the offset index.
          labelCaption.Text = StringRes.Get(Param.MachineFactorVAC.Name) + " " + Param.GetMassNameFromIndex((Param.MassIndex)massindex);
          InitFormType( FormTrigLevType.FloatE10 );
          RequestedUserLevel  = Settings.MachineFactorVAC_UserLevel;
          bPARWritable = Param.MachineFactorVAC.bWritable;
          FormMain.ReadParameterWithNotification(Param.MachineFactorVAC);
          timerUpdate.Enabled = true;
          update_display();
          break;

        case FormTrigLevSettings.CalFactorSNIF_M2:
        case FormTrigLevSettings.CalFactorSNIF_M3:
        case FormTrigLevSettings.CalFactorSNIF_M4:

          // Offset mapping based on CalFactorSNIF_M2. For example, CalFactorSNIF_M4 gives
          // massindex 2.
          massindex = FormVersion - FormTrigLevSettings.CalFactorSNIF_M2;

          labelCaption.Text = StringRes.Get(Param.CalibrationFactorSNIF.Name) + " " + Param.GetMassNameFromIndex((Param.MassIndex)massindex); 
          InitFormType( FormTrigLevType.FloatE10 );
          RequestedUserLevel  = Settings.CalibrationFactorSNIF_UserLevel;
          bPARWritable = Param.CalibrationFactorSNIF.bWritable;
          FormMain.ReadParameterWithNotification(Param.CalibrationFactorSNIF);
          timerUpdate.Enabled = true;
          update_display();
          break;

        case FormTrigLevSettings.CalFactorXL_M2:
        case FormTrigLevSettings.CalFactorXL_M3:
        case FormTrigLevSettings.CalFactorXL_M4:

          // Offset mapping based on CalFactorXL_M2. All three XL mass cases then read the single
          // CalibrationFactorXL parameter.
          massindex = FormVersion - FormTrigLevSettings.CalFactorXL_M2;

          labelCaption.Text = StringRes.Get(Param.CalibrationFactorXL.Name) + " " + Param.GetMassNameFromIndex((Param.MassIndex)massindex); 
          InitFormType( FormTrigLevType.FloatE10 );
          RequestedUserLevel  = Settings.CalibrationFactorXL_UserLevel;
          bPARWritable = Param.CalibrationFactorXL.bWritable;
          FormMain.ReadParameterWithNotification(Param.CalibrationFactorXL);
          timerUpdate.Enabled = true;
          update_display();
          break;

        case FormTrigLevSettings.SNIF_Factor_M2:
        case FormTrigLevSettings.SNIF_Factor_M3:
        case FormTrigLevSettings.SNIF_Factor_M4:

          massindex = FormVersion - FormTrigLevSettings.SNIF_Factor_M2;

          // This case family edits MachineFactorSNIF, even though its FormTrigLevSettings members
          // are named SNIF_Factor_M2..M4.
          labelCaption.Text = StringRes.Get(Param.MachineFactorSNIF.Name) + " " + Param.GetMassNameFromIndex((Param.MassIndex)massindex);
          InitFormType( FormTrigLevType.FloatE10 );
          RequestedUserLevel  = Settings.MachineFactorSNIF_UserLevel;
          bPARWritable = Param.MachineFactorSNIF.bWritable;
          FormMain.ReadParameterWithNotification(Param.MachineFactorSNIF);
          timerUpdate.Enabled = true;
          update_display();
          break;

        case FormTrigLevSettings.TLintern:
          // A single setting with no mass or index suffix. The caption key is just the parameter
          // name.
          labelCaption.Text = StringRes.Get(Param.TLintern.Name);
          InitFormType( FormTrigLevType.FloatE10 );
          RequestedUserLevel  = Settings.TLintern_UserLevel;
          bPARWritable = Param.TLintern.bWritable;
          FormMain.ReadParameterWithNotification(Param.TLintern);
          timerUpdate.Enabled = true;
          update_display();
          break;

        case FormTrigLevSettings.TLexternVAC:
          // The suffix comes from the current value of Param.Mass.Val[0], not from FormVersion.
          // For example, a value of 3 gives "_M3" and the key TLexternVACnoMass.Name + "_M3". The
          // caption therefore reflects the mass selected at the moment the form is built.
          CaptionTag = "_M" + Param.Mass.Val[0].ToString("D1");
          labelCaption.Text = StringRes.Get(Param.TLexternVACnoMass.Name + CaptionTag);
          InitFormType( FormTrigLevType.FloatE10 );
          RequestedUserLevel  = Settings.TLexternVAC_UserLevel;
          // This case edits TLexternVACnoMass, while the _M2..M4 cases below edit TLexternVAC.
          // Both use the same TLexternVAC_UserLevel.
          bPARWritable = Param.TLexternVACnoMass.bWritable;
          FormMain.ReadParameterWithNotification(Param.TLexternVACnoMass);
          timerUpdate.Enabled = true;
          update_display();
          break;

        case FormTrigLevSettings.TLexternVAC_M2:
        case FormTrigLevSettings.TLexternVAC_M3:
        case FormTrigLevSettings.TLexternVAC_M4:
          // Offset mapping based on TLexternVAC_M2. The caption appends the mass name instead of
          // the "_M" resource suffix used in the case above.
          massindex = FormVersion - FormTrigLevSettings.TLexternVAC_M2;
          labelCaption.Text = StringRes.Get(Param.TLexternVAC.Name) + " " + Param.GetMassNameFromIndex((Param.MassIndex)massindex);
          InitFormType( FormTrigLevType.FloatE10 );
          RequestedUserLevel  = Settings.TLexternVAC_UserLevel;
          bPARWritable = Param.TLexternVAC.bWritable;
          FormMain.ReadParameterWithNotification(Param.TLexternVAC);
          timerUpdate.Enabled = true;
          update_display();
          break;

        case FormTrigLevSettings.TLexternSNIF:
          // Same value-dependent "_M" suffix as the TLexternVAC case, built from Param.Mass.Val[0]
          // at construction time.
          CaptionTag = "_M" + Param.Mass.Val[0].ToString("D1");
          labelCaption.Text = StringRes.Get(Param.TLexternSNIFnoMass.Name + CaptionTag);
          InitFormType( FormTrigLevType.FloatE10 );
          RequestedUserLevel  = Settings.TLexternSNIF_UserLevel;
          bPARWritable = Param.TLexternSNIFnoMass.bWritable;
          FormMain.ReadParameterWithNotification(Param.TLexternSNIFnoMass);
          timerUpdate.Enabled = true;
          update_display();
          break;

        case FormTrigLevSettings.TLexternSNIF_M2:
        case FormTrigLevSettings.TLexternSNIF_M3:
        case FormTrigLevSettings.TLexternSNIF_M4:

          // Offset mapping based on TLexternSNIF_M2. This mass-specific case reads TLexternSNIF,
          // not the noMass variant.
          massindex = FormVersion - FormTrigLevSettings.TLexternSNIF_M2;

          labelCaption.Text = StringRes.Get(Param.TLexternSNIF.Name) + " " + Param.GetMassNameFromIndex((Param.MassIndex)massindex);
          InitFormType( FormTrigLevType.FloatE10 );
          RequestedUserLevel  = Settings.TLexternSNIF_UserLevel;
          bPARWritable = Param.TLexternSNIF.bWritable;
          FormMain.ReadParameterWithNotification(Param.TLexternSNIF);
          // Of the TLextern cases, this is the only one that also queues a read of GasPercentage.
          FormMain.ReadParameterWithNotification(Param.GasPercentage);
          timerUpdate.Enabled = true;
          update_display();
          break;

        case FormTrigLevSettings.EmissionCur:
          labelCaption.Text = StringRes.Get(Param.EmissionSetCurrent.Name);
          // Emission current uses the same FloatE10 entry format as most parameter cases, and
          // reads its parameter with notification.
          InitFormType( FormTrigLevType.FloatE10 );
          RequestedUserLevel  = Settings.EmissionSetCurrent_UserLevel;
          bPARWritable = Param.EmissionSetCurrent.bWritable;
          FormMain.ReadParameterWithNotification(Param.EmissionSetCurrent);
          timerUpdate.Enabled = true;
          update_display();
          break;

        case FormTrigLevSettings.ResistorValue:
          labelCaption.Text = StringRes.Get(Param.Value500GOhm.Name);
          InitFormType( FormTrigLevType.FloatE10 );
          RequestedUserLevel  = Settings.Value500GOhm_UserLevel;
          bPARWritable = Param.Value500GOhm.bWritable;
          FormMain.ReadParameterWithNotification(Param.Value500GOhm);
          timerUpdate.Enabled = true;
          update_display();
          break;

        case FormTrigLevSettings.GasPercentage_M2:
        case FormTrigLevSettings.GasPercentage_M3:
        case FormTrigLevSettings.GasPercentage_M4:

          // Offset mapping based on GasPercentage_M2. This family uses Float3_1 instead of the
          // FloatE10 format used by most parameter cases.
          massindex = FormVersion - FormTrigLevSettings.GasPercentage_M2;

          labelCaption.Text = StringRes.Get(Param.GasPercentage.Name) + " " + Param.GetMassNameFromIndex((Param.MassIndex)massindex);
          InitFormType( FormTrigLevType.Float3_1 );
          RequestedUserLevel  = Settings.GasPercentage_UserLevel;
          bPARWritable = Param.GasPercentage.bWritable;
          FormMain.ReadParameterWithNotification(Param.GasPercentage);
          timerUpdate.Enabled = true;
          update_display();
          break;

        case FormTrigLevSettings.MinPressureSnif:
          labelCaption.Text = StringRes.Get(Param.MinPressureSniffer.Name);
          InitFormType( FormTrigLevType.FloatE10 );
          RequestedUserLevel  = Settings.MinPressureSniffer_UserLevel;
          bPARWritable = Param.MinPressureSniffer.bWritable;
          FormMain.ReadParameterWithNotification(Param.MinPressureSniffer);
          // Along with its own parameter, the min case refreshes the opposite bound of the pair
          // when that bound is readable. It does this with a direct FAST READ_VALUE command
          // instead of ReadParameterWithNotification. The max case below mirrors this, and so do
          // the XL and AQMode pairs.
          if (Param.MaxPressureSniffer.bReadable)
          {
            FormMain.WriteCommand2Queue(Param.MaxPressureSniffer.CmdNo, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.FAST);
          }
          timerUpdate.Enabled = true;
          update_display();
          break;

        case FormTrigLevSettings.MaxPressureSnif:
          labelCaption.Text = StringRes.Get(Param.MaxPressureSniffer.Name);
          InitFormType( FormTrigLevType.FloatE10 );
          RequestedUserLevel  = Settings.MaxPressureSniffer_UserLevel;
          bPARWritable = Param.MaxPressureSniffer.bWritable;
          FormMain.ReadParameterWithNotification(Param.MaxPressureSniffer);
          // Mirror of the min case: the max form queues a FAST read of MinPressureSniffer, but
          // only when MinPressureSniffer is readable.
          if (Param.MinPressureSniffer.bReadable)
          {
            FormMain.WriteCommand2Queue(Param.MinPressureSniffer.CmdNo, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.FAST);
          }
          timerUpdate.Enabled = true;
          update_display();
          break;

        case FormTrigLevSettings.MinPressureXLSnif:
          labelCaption.Text = StringRes.Get(Param.MinPressureXLSniffer.Name);
          InitFormType( FormTrigLevType.FloatE10 );
          RequestedUserLevel  = Settings.MinPressureXLSniffer_UserLevel;
          bPARWritable = Param.MinPressureXLSniffer.bWritable;
          FormMain.ReadParameterWithNotification(Param.MinPressureXLSniffer);
          // Same paired-bound refresh as the sniffer pressure cases, applied to the XL sniffer
          // limits.
          if (Param.MaxPressureXLSniffer.bReadable)
          {
            FormMain.WriteCommand2Queue(Param.MaxPressureXLSniffer.CmdNo, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.FAST);
          }
          timerUpdate.Enabled = true;
          update_display();
          break;

        case FormTrigLevSettings.MaxPressureXLSnif:
          labelCaption.Text = StringRes.Get(Param.MaxPressureXLSniffer.Name);
          InitFormType( FormTrigLevType.FloatE10 );
          RequestedUserLevel  = Settings.MaxPressureXLSniffer_UserLevel;
          bPARWritable = Param.MaxPressureXLSniffer.bWritable;
          FormMain.ReadParameterWithNotification(Param.MaxPressureXLSniffer);
          // Mirror of the XL min case. The min limit is read only if it is readable.
          if (Param.MinPressureXLSniffer.bReadable)
          {
            FormMain.WriteCommand2Queue(Param.MinPressureXLSniffer.CmdNo, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.FAST);
          }
          timerUpdate.Enabled = true;
          update_display();
          break;

        case FormTrigLevSettings.FilterSettings:
          // The filter threshold case is a plain single parameter: no index, no paired read.
          labelCaption.Text = StringRes.Get(Param.LeakrateThresholdFilter.Name);
          InitFormType( FormTrigLevType.FloatE10 );
          RequestedUserLevel  = Settings.LeakrateThresholdFilter_UserLevel;
          bPARWritable = Param.LeakrateThresholdFilter.bWritable;
          FormMain.ReadParameterWithNotification(Param.LeakrateThresholdFilter);
          timerUpdate.Enabled = true;
          update_display();
          break;

        case FormTrigLevSettings.P3PressureMin:
        case FormTrigLevSettings.P3PressureMax:
          
          // P3PressureMin casts to MinMaxIndex 0 and P3PressureMax to 1. Enum ToString() returns
          // the member name, or the number if no member has that value. The key is the parameter
          // name followed directly by that text, with no separator, unlike the leak-rate limit
          // cases below, which insert an underscore.
          minMaxIndex = (Param.MinMaxIndex)(FormVersion - FormTrigLevSettings.P3PressureMin);
          CaptionTag = Param.P3PressureMinMax.Name + minMaxIndex.ToString();

          labelCaption.Text = StringRes.Get(CaptionTag);
          InitFormType( FormTrigLevType.FloatE10 );
          RequestedUserLevel  = Settings.P3PressureMinMax_UserLevel;
          bPARWritable = Param.P3PressureMinMax.bWritable;
          // The min and max forms both read the same P3PressureMinMax parameter. The index affects
          // only the caption.
          FormMain.ReadParameterWithNotification(Param.P3PressureMinMax);
          timerUpdate.Enabled = true;
          update_display();
          break;

        case FormTrigLevSettings.P3VoltageMin:
        case FormTrigLevSettings.P3VoltageMax:

          // Same min/max offset scheme, based on P3VoltageMin. The two members must stay adjacent,
          // with Min first.
          minMaxIndex = (Param.MinMaxIndex)(FormVersion - FormTrigLevSettings.P3VoltageMin);
          CaptionTag = Param.P3VoltageMinMax.Name + minMaxIndex.ToString();

          labelCaption.Text = StringRes.Get(CaptionTag);
          InitFormType( FormTrigLevType.FloatE10 );
          RequestedUserLevel  = Settings.P3VoltageMinMax_UserLevel;
          bPARWritable = Param.P3VoltageMinMax.bWritable;
          FormMain.ReadParameterWithNotification(Param.P3VoltageMinMax);
          timerUpdate.Enabled = true;
          update_display();
          break;

        case FormTrigLevSettings.P4PressureMin:
        case FormTrigLevSettings.P4PressureMax:

          // Same min/max offset scheme, based on P4PressureMin.
          minMaxIndex = (Param.MinMaxIndex)(FormVersion - FormTrigLevSettings.P4PressureMin);
          CaptionTag = Param.P4PressureMinMax.Name + minMaxIndex.ToString();

          labelCaption.Text = StringRes.Get(CaptionTag);
          InitFormType( FormTrigLevType.FloatE10 );
          RequestedUserLevel  = Settings.P4PressureMinMax_UserLevel;
          bPARWritable = Param.P4PressureMinMax.bWritable;
          FormMain.ReadParameterWithNotification(Param.P4PressureMinMax);
          timerUpdate.Enabled = true;
          update_display();
          break;

        case FormTrigLevSettings.P4CurrentMin:
        case FormTrigLevSettings.P4CurrentMax:

          // Same min/max offset scheme, based on P4CurrentMin. Both forms then read
          // P4CurrentMinMax.
          minMaxIndex = (Param.MinMaxIndex)(FormVersion - FormTrigLevSettings.P4CurrentMin);
          CaptionTag = Param.P4CurrentMinMax.Name + minMaxIndex.ToString();

          labelCaption.Text = StringRes.Get(CaptionTag);
          InitFormType( FormTrigLevType.FloatE10 );
          RequestedUserLevel  = Settings.P4CurrentMinMax_UserLevel;
          bPARWritable = Param.P4CurrentMinMax.bWritable;
          FormMain.ReadParameterWithNotification(Param.P4CurrentMinMax);
          timerUpdate.Enabled = true;
          update_display();
          break;

        case FormTrigLevSettings.SetPinUserLevel1:
          labelCaption.Text = StringRes.Get("Enter_new_PIN_User1");
          InitFormType( FormTrigLevType.SetPin4 );
          RequestedUserLevel = Settings.UserLevel1_UserLevel;
          // Preloads the four current PIN characters of user level 1, so editing starts from the
          // stored PIN. Unlike the parameter cases, no device read is queued and timerUpdate is
          // not started.
          EnteredString[0]   = Settings.UserLevel1[0];
          EnteredString[1]   = Settings.UserLevel1[1];
          EnteredString[2]   = Settings.UserLevel1[2];
          EnteredString[3]   = Settings.UserLevel1[3];
          update_display();
          break;

        case FormTrigLevSettings.SetPinUserLevel2:
          labelCaption.Text = StringRes.Get("Enter_new_PIN_User2");
          InitFormType( FormTrigLevType.SetPin4 );
          RequestedUserLevel = Settings.UserLevel2_UserLevel;
          // Same four-character preload, taken from Settings.UserLevel2.
          EnteredString[0]   = Settings.UserLevel2[0];
          EnteredString[1]   = Settings.UserLevel2[1];
          EnteredString[2]   = Settings.UserLevel2[2];
          EnteredString[3]   = Settings.UserLevel2[3];
          update_display();
          break;

        case FormTrigLevSettings.SetPinUserLevel3:
          labelCaption.Text = StringRes.Get("Enter_new_PIN_User3");
          InitFormType( FormTrigLevType.SetPin4 );
          RequestedUserLevel = Settings.UserLevel3_UserLevel;
          // Same four-character preload, taken from Settings.UserLevel3.
          EnteredString[0]   = Settings.UserLevel3[0];
          EnteredString[1]   = Settings.UserLevel3[1];
          EnteredString[2]   = Settings.UserLevel3[2];
          EnteredString[3]   = Settings.UserLevel3[3];
          update_display();
          break;

        case FormTrigLevSettings.Pin:
          // The caption depends on the level being requested, FormMain.UserLevelRequest, not on
          // the active level.
          if (FormMain.UserLevelRequest == FormMain.UserLevel.LEVEL4_SERVICE)
            labelCaption.Text = StringRes.Get("Enter_service_PIN_english");	// always use english for service users
		    else
            labelCaption.Text = StringRes.Get("Enter_PIN");
          InitFormType( FormTrigLevType.Pin4 );
          // PIN entry itself asks only for LEVEL0_VIEWER. The four '_' characters are
          // placeholders, so no stored PIN is shown.
          RequestedUserLevel = FormMain.UserLevel.LEVEL0_VIEWER;
          EnteredString[0]   = '_';
          EnteredString[1]   = '_';
          EnteredString[2]   = '_';
          EnteredString[3]   = '_';
          update_display();
          break;

        case FormTrigLevSettings.SerialNo:
          labelCaption.Text = "Enter serial No.:";
          InitFormType( FormTrigLevType.SerialNo7 );
          RequestedUserLevel = FormMain.UserLevel.LEVEL4_SERVICE;
          // Copies elements 4 through 10 of SMD.SMDSerialNo into entry positions 0 through 6. The
          // (char) cast turns each numeric value into the character with that code. No device read
          // is queued and the timer stays off.
          EnteredString[0] = (char)SMD.SMDSerialNo[4];
          EnteredString[1] = (char)SMD.SMDSerialNo[5];
          EnteredString[2] = (char)SMD.SMDSerialNo[6];
          EnteredString[3] = (char)SMD.SMDSerialNo[7];
          EnteredString[4] = (char)SMD.SMDSerialNo[8];
          EnteredString[5] = (char)SMD.SMDSerialNo[9];
          EnteredString[6] = (char)SMD.SMDSerialNo[10];
          update_display();
          break;
        case FormTrigLevSettings.SetPinAccu:
          labelCaption.Text = StringRes.Get("LicenseKeyAQ");
          InitFormType( FormTrigLevType.Pin12 );
          RequestedUserLevel = FormMain.UserLevel.LEVEL3_INTEGRATOR;
          // The loop bound EnteredPosMax is read after InitFormType(Pin12) has run, so it uses
          // whatever value that call leaves. Because EnteredString has 12 slots, a bound above 12
          // would throw IndexOutOfRangeException.
          for( int j = 0; j < EnteredPosMax; j++)
            EnteredString[j] = '-';
          update_display();
          break;

        case FormTrigLevSettings.SerialNoSL:
          labelCaption.Text = "Enter SL serial No.:";
          InitFormType( FormTrigLevType.SerialNo7 );
          RequestedUserLevel = FormMain.UserLevel.LEVEL4_SERVICE;
          // The form counts as writable only if both the sniffer probe serial number and its SW
          // version are writable. Both parameters are read, and the entry starts as seven '-'
          // placeholders instead of the current value.
          bPARWritable = Param.SnifferProbeSerialNumber.bWritable && Param.SWVersionSnifferProbe.bWritable;
          FormMain.ReadParameterWithNotification(Param.SWVersionSnifferProbe);
          FormMain.ReadParameterWithNotification(Param.SnifferProbeSerialNumber);
          EnteredString[0] = '-';
          EnteredString[1] = '-';
          EnteredString[2] = '-';
          EnteredString[3] = '-';
          EnteredString[4] = '-';
          EnteredString[5] = '-';
          EnteredString[6] = '-';
          timerUpdate.Enabled = true;
          update_display();
          break;

        case FormTrigLevSettings.SerialNoMSB:
          labelCaption.Text = "Enter MSB serial No.:";
          InitFormType( FormTrigLevType.SerialNo7 );
          RequestedUserLevel = FormMain.UserLevel.LEVEL4_SERVICE;
          bPARWritable = Param.MSBSerialNumber.bWritable;
          // CheckSetAllowedFunction is called before ChangeSerialNoAllowed is tested. The override
          // can only raise a false bPARWritable to true, never lower it.
          Program.CheckSetAllowedFunction( Program.AllowedFunction.ChangeSerialNo );
          if( Program.ChangeSerialNoAllowed && bPARWritable == false)
            bPARWritable = true;
          // Seven '-' placeholders follow, so the stored MSB serial number is not preloaded into
          // the entry positions.
          FormMain.ReadParameterWithNotification(Param.MSBSerialNumber);
          EnteredString[0] = '-';
          EnteredString[1] = '-';
          EnteredString[2] = '-';
          EnteredString[3] = '-';
          EnteredString[4] = '-';
          EnteredString[5] = '-';
          EnteredString[6] = '-';
          timerUpdate.Enabled = true;
          update_display();
          break;

        case FormTrigLevSettings.SerialNoLD:
          labelCaption.Text = "Enter MS-Modul Ser. No.:";
          InitFormType( FormTrigLevType.SerialNo7 );
          RequestedUserLevel = FormMain.UserLevel.LEVEL4_SERVICE;
          bPARWritable = Param.LDSerialNumber.bWritable;
          // Same allowed-function override as the MSB case. It can make a read-only LDSerialNumber
          // editable.
          Program.CheckSetAllowedFunction( Program.AllowedFunction.ChangeSerialNo );
          if( Program.ChangeSerialNoAllowed && bPARWritable == false)
            bPARWritable = true;
          FormMain.ReadParameterWithNotification(Param.LDSerialNumber);
          EnteredString[0] = '-';
          EnteredString[1] = '-';
          EnteredString[2] = '-';
          EnteredString[3] = '-';
          EnteredString[4] = '-';
          EnteredString[5] = '-';
          EnteredString[6] = '-';
          timerUpdate.Enabled = true;
          update_display();
          break;

        case FormTrigLevSettings.Time:
          labelCaption.Text = StringRes.Get("Time");
          InitFormType( FormTrigLevType.Time );
          RequestedUserLevel = FormMain.UserLevel.LEVEL2_SUPERVISOR;
          // Time and Date both read Param.DateTime and share its writability. Only the entry
          // format passed to InitFormType differs.
          bPARWritable = Param.DateTime.bWritable;
          FormMain.ReadParameterWithNotification(Param.DateTime);
          timerUpdate.Enabled = true;
          update_display();
          break;

        case FormTrigLevSettings.Date:
          labelCaption.Text = StringRes.Get("Date");
          InitFormType( FormTrigLevType.Date );
          RequestedUserLevel = FormMain.UserLevel.LEVEL2_SUPERVISOR;
          bPARWritable = Param.DateTime.bWritable;
          FormMain.ReadParameterWithNotification(Param.DateTime);
          timerUpdate.Enabled = true;
          update_display();
          break;

        case FormTrigLevSettings.BusAddress:
          labelCaption.Text = StringRes.Get(Param.BusModulAddress.Name);
          // The bus address is the only setting here that uses the three-digit Integer3 format.
          InitFormType( FormTrigLevType.Integer3 );
          RequestedUserLevel = Settings.BusModulAddress_UserLevel;
          bPARWritable = Param.BusModulAddress.bWritable;
          FormMain.ReadParameterWithNotification(Param.BusModulAddress);
          timerUpdate.Enabled = true;
          update_display();
          break;

        case FormTrigLevSettings.LRLimitIF_VAC_Lower:
        case FormTrigLevSettings.LRLimitIF_VAC_Upper:

          // LRLimitIF_VAC_Lower casts to LeakrateLimitsIndex 0 and Upper to 1. Here an underscore
          // joins the parameter name and the enum member name to form the key.
          leakrateLimitsIndex = (Param.LeakrateLimitsIndex)(FormVersion - FormTrigLevSettings.LRLimitIF_VAC_Lower);
          CaptionTag = Param.LeakrateLimitsVAC.Name + "_" + leakrateLimitsIndex.ToString();

          labelCaption.Text = StringRes.Get(CaptionTag);
          InitFormType( FormTrigLevType.FloatE10 );
          RequestedUserLevel = Settings.LeakrateLimitsVAC_UserLevel;
          bPARWritable = Param.LeakrateLimitsVAC.bWritable;
          FormMain.ReadParameterWithNotification(Param.LeakrateLimitsVAC);
          timerUpdate.Enabled = true;
          update_display();
          break;

        case FormTrigLevSettings.LRLimitIF_SNIF_Lower:
        case FormTrigLevSettings.LRLimitIF_SNIF_Upper:

          // Same lower/upper offset scheme, based on LRLimitIF_SNIF_Lower. The SNIF limits use
          // their own parameter and user level.
          leakrateLimitsIndex = (Param.LeakrateLimitsIndex)(FormVersion - FormTrigLevSettings.LRLimitIF_SNIF_Lower);
          CaptionTag = Param.LeakrateLimitsSNIF.Name + "_" + leakrateLimitsIndex.ToString();

          labelCaption.Text = StringRes.Get(CaptionTag);
          InitFormType( FormTrigLevType.FloatE10 );
          RequestedUserLevel = Settings.LeakrateLimitsSNIF_UserLevel;
          bPARWritable = Param.LeakrateLimitsSNIF.bWritable;
          FormMain.ReadParameterWithNotification(Param.LeakrateLimitsSNIF);
          timerUpdate.Enabled = true;
          update_display();
          break;

        case FormTrigLevSettings.ChamberVolume:
          labelCaption.Text = StringRes.Get("ChamberVolume");
          // The format follows the current volume display setting: 0 gives Float4_1, 1 gives
          // Float3_4, 2 gives Float6_1 and 3 gives Float7_0. Any other value, for example 7, falls
          // back to FloatE10.
          switch (Settings.VolumeUnitDisp)
          {
            case (0):
              InitFormType( FormTrigLevType.Float4_1 );
              break;
            case (1):
              InitFormType( FormTrigLevType.Float3_4 );
              break;
            case (2):
              InitFormType( FormTrigLevType.Float6_1 );
              break;
            case (3):
              InitFormType( FormTrigLevType.Float7_0 );
              break;
            default:
              InitFormType( FormTrigLevType.FloatE10 );
              break;
          }
    
          RequestedUserLevel = Settings.ChamberVolume_UserLevel;
          bPARWritable = Param.ChamberVolume.bWritable;
          FormMain.ReadParameterWithNotification(Param.ChamberVolume);
          timerUpdate.Enabled = true;
          update_display();
          break;

        case FormTrigLevSettings.EquivalenceGasFactorSNIF_M2:
        case FormTrigLevSettings.EquivalenceGasFactorSNIF_M3:
        case FormTrigLevSettings.EquivalenceGasFactorSNIF_M4:

          // Offset mapping based on EquivalenceGasFactorSNIF_M2, using the Float4_1 format.
          massindex = FormVersion - FormTrigLevSettings.EquivalenceGasFactorSNIF_M2;

          labelCaption.Text = StringRes.Get(Param.EquivalenceGasFactorSNIF.Name) + " " + Param.GetMassNameFromIndex((Param.MassIndex)massindex);

          InitFormType( FormTrigLevType.Float4_1 );
          RequestedUserLevel = Settings.EquivalenceGasFactorSNIF_UserLevel;
          bPARWritable = Param.EquivalenceGasFactorSNIF.bWritable;
          FormMain.ReadParameterWithNotification(Param.EquivalenceGasFactorSNIF);
          timerUpdate.Enabled = true;
          update_display();
          break;

        case FormTrigLevSettings.MolarMassEquivalenceGas_M2:
        case FormTrigLevSettings.MolarMassEquivalenceGas_M3:
        case FormTrigLevSettings.MolarMassEquivalenceGas_M4:

          // Offset mapping based on MolarMassEquivalenceGas_M2. All three masses then read the one
          // MolarMassEquivalenceGas parameter.
          massindex = FormVersion - FormTrigLevSettings.MolarMassEquivalenceGas_M2;

          labelCaption.Text = StringRes.Get(Param.MolarMassEquivalenceGas.Name) + " " + Param.GetMassNameFromIndex((Param.MassIndex)massindex);

          InitFormType( FormTrigLevType.Float4_1 );
          RequestedUserLevel = Settings.MolarMassEquivalenceGas_UserLevel;
          bPARWritable = Param.MolarMassEquivalenceGas.bWritable;
          FormMain.ReadParameterWithNotification(Param.MolarMassEquivalenceGas);
          timerUpdate.Enabled = true;
          update_display();
          break;

        case FormTrigLevSettings.EquivalenceGasName:
          // The caption resource key comes from the Settings.EquivalenceGas_Name setting, not from
          // a fixed string.
          labelCaption.Text = StringRes.Get(Settings.EquivalenceGas_Name);
          InitFormType( FormTrigLevType.Name8 );
          RequestedUserLevel = Settings.EquivalenceGas_UserLevel;
          String EquivalenceGasNameTmp = FormScale.EquivalenceGasTmp.EquivalenceGasName;
          // Fits the temporary gas name into exactly eight positions: shorter names are padded
          // with spaces and longer ones are cut to their first eight characters. For example, "He"
          // becomes 'H','e' followed by six spaces. This case leaves bPARWritable at its initial
          // true.
          for (int cnt = 0; cnt < 8; cnt++)
          {
            if (cnt < EquivalenceGasNameTmp.Length)
              EnteredString[cnt] = EquivalenceGasNameTmp[cnt];
            else
              EnteredString[cnt] = ' ';
          }
          timerUpdate.Enabled = true;
          update_display();
          break;

        case FormTrigLevSettings.EquivalenceGasMolmass:
          labelCaption.Text = StringRes.Get("MolarMassEquivalenceGas");
          InitFormType( FormTrigLevType.Float4_1 );
          RequestedUserLevel = Settings.EquivalenceGas_UserLevel;
          // This and the next three equivalence gas cases queue no device read and set
          // bPARWritable to true unconditionally. All of them use the EquivalenceGas_UserLevel
          // requirement.
          bPARWritable = true;
          timerUpdate.Enabled = true;
          update_display();
          break;

        case FormTrigLevSettings.ViscosityFactor:
          labelCaption.Text = StringRes.Get("ViscosityFactor");
          // The viscosity factor is the only setting here that uses the Float1_3 format.
          InitFormType( FormTrigLevType.Float1_3 );
          RequestedUserLevel = Settings.EquivalenceGas_UserLevel;
          bPARWritable = true;
          timerUpdate.Enabled = true;
          update_display();
          break;

        case FormTrigLevSettings.AbsPressureEquivalenceGas:
          labelCaption.Text = StringRes.Get("PressureEquivalenceGas");
          InitFormType( FormTrigLevType.Float3_1 );
          RequestedUserLevel = Settings.EquivalenceGas_UserLevel;
          bPARWritable = true;
          timerUpdate.Enabled = true;
          update_display();
          break;

        case FormTrigLevSettings.AbsPressureMeasuringGas:
          labelCaption.Text = StringRes.Get("PressureMeasuringGas");
          InitFormType( FormTrigLevType.Float3_1 );
          RequestedUserLevel = Settings.EquivalenceGas_UserLevel;
          bPARWritable = true;
          timerUpdate.Enabled = true;
          update_display();
          break;

        case FormTrigLevSettings.MeasuringGasPercentage:
          labelCaption.Text = StringRes.Get("MeasuringGasPercentage");
          InitFormType( FormTrigLevType.Float3_1 );
          RequestedUserLevel = Settings.EquivalenceGas_UserLevel;
          bPARWritable = true;
          timerUpdate.Enabled = true;
          update_display();
          break;

        // Same paired-bound refresh as the sniffer pressures: the readable max limit of the AQ
        // mode is queued with a FAST read.
        case FormTrigLevSettings.MinPressureAQMode:
          labelCaption.Text = StringRes.Get(Param.MinPressureAQMode.Name);
          InitFormType( FormTrigLevType.FloatE10 );
          RequestedUserLevel  = Settings.MinPressureAQMode_UserLevel;
          bPARWritable = Param.MinPressureAQMode.bWritable;
          FormMain.ReadParameterWithNotification(Param.MinPressureAQMode);
          if (Param.MaxPressureAQMode.bReadable)
          {
            FormMain.WriteCommand2Queue(Param.MaxPressureAQMode.CmdNo, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.FAST);
          }
          timerUpdate.Enabled = true;
          update_display();
          break;

        case FormTrigLevSettings.MaxPressureAQMode:
          labelCaption.Text = StringRes.Get(Param.MaxPressureAQMode.Name);
          InitFormType( FormTrigLevType.FloatE10 );
          RequestedUserLevel  = Settings.MaxPressureAQMode_UserLevel;
          bPARWritable = Param.MaxPressureAQMode.bWritable;
          FormMain.ReadParameterWithNotification(Param.MaxPressureAQMode);
          // Mirror of the AQ min case. MinPressureAQMode is queued only when it is readable.
          if (Param.MinPressureAQMode.bReadable)
          {
            FormMain.WriteCommand2Queue(Param.MinPressureAQMode.CmdNo, FormMain.CmdCodes.READ_VALUE, FormMain.CmdModes.FAST);
          }
          timerUpdate.Enabled = true;
          update_display();
          break;

        case FormTrigLevSettings.IZero3TimeConstant:
          // When this flag is set, the caption comes from a fixed resource key. Otherwise it is
          // the parameter name plus the name of MASS_A. Unlike most parameter cases, no read is
          // queued here.
          if (Param.IsZenridor)
          {
            labelCaption.Text = StringRes.Get("EcoBoostVacTimeConstant");
          }
          else
          {
            labelCaption.Text = StringRes.Get(Param.IZero3TimeConstant.Name) + " " + Param.GetMassNameFromIndex(Param.MassIndex.MASS_A);
          }
          InitFormType(FormTrigLevType.Float2_1);
          RequestedUserLevel = Settings.IZero3TimeConstantH2_UserLevel;
          bPARWritable = Param.IZero3TimeConstant.bWritable;
          timerUpdate.Enabled = true;
          update_display();
          break;

    case FormTrigLevSettings.AnodeVoltageMassA:
        case FormTrigLevSettings.AnodeVoltageMassB:
        case FormTrigLevSettings.AnodeVoltageMassC:

          // Offset mapping based on AnodeVoltageMassA, so A, B and C give mass indexes 0, 1 and 2.
          // The caption uses the fixed "AnodeVolt" key.
          massindex = FormVersion - FormTrigLevSettings.AnodeVoltageMassA;
          
          labelCaption.Text = StringRes.Get("AnodeVolt") + " " + Param.GetMassNameFromIndex((Param.MassIndex)massindex);

          InitFormType( FormTrigLevType.Float3_1 );
          // The user level and writability are chosen by explicit comparisons. Only
          // AnodeVoltageMassC can reach the else branch, since just the three anode members enter
          // this case. No device read is queued.
          if (FormVersion == FormTrigLevSettings.AnodeVoltageMassA)
          {
            RequestedUserLevel = Settings.AnodeVoltageM2_UserLevel;
            bPARWritable = Param.AnodeVoltageMassA.bWritable;
          }
          else if (FormVersion == FormTrigLevSettings.AnodeVoltageMassB)
          {
            RequestedUserLevel = Settings.AnodeVoltageM3_UserLevel;
            bPARWritable = Param.AnodeVoltageMassB.bWritable;
          }
          else
          {
            RequestedUserLevel = Settings.AnodeVoltageM4_UserLevel;
            bPARWritable = Param.AnodeVoltageMassC.bWritable;
          }

          timerUpdate.Enabled = true;
          update_display();

          break;

        default:
          // Unlisted settings only start the timer. No caption, format, requested level or first
          // update_display is set up for them.
          timerUpdate.Enabled = true;
          break;
      }
      CheckCaptionLength();     //  Write big caption, when smallwritten does not fit into GroupBox
      // Closes the SuspendLayout at the top, so layout recalculates once, after the caption check
      // has run.
      ResumeLayout();

    }
	}
}
