/*
 * Builds the static table of on-screen menus for the partial class FormMenu. The table is an array
 * of MenuEntry records, and each record has a name and exactly eight MenuButton slots. Each button
 * holds a label key, a Program.FormTypes value naming the kind of form it opens, and a value from
 * the enum of that form. Some buttons also carry a fifth Show... argument. The static constructor
 * fills a local array, then publishes it once through MenuEntryList, so every instance of the
 * class shares the same table.
 */
using System;
using System.Windows.Forms;


namespace LDS3000RC
{
	public partial class FormMenu
	{
		/// <summary>
		/// Runs once, before the first use of FormMenu: before the first instance is created or the
		/// first static member is accessed, as C# static constructors do. It does nothing except
		/// build and publish the menu table. Any exception thrown here would make the whole type
		/// unusable, wrapped in a TypeInitializationException.
		/// </summary>
		static FormMenu()
		{
			// The explicit size MENU_COUNT must equal the number of MenuEntry initializers listed,
			// because C# rejects a sized array initializer with a different element count at
			// compile time. Adding or removing a menu therefore means changing MENU_COUNT too.
			// Every entry lists eight buttons. In each entry, slot 0 leads to a FormStatiMenu
			// value ("Close" in MainMenu, a back button elsewhere). The second argument always
			// matches the enum of the third: Menu with FormStatiMenu, Scale with
			// FormScale.FormScaleSetting, TrigLev with FormTrigLev.FormTrigLevSettings, Info,
			// History, FileManager and Favoriten with their own form enums, and Test with
			// NO_PARAMETER_USED. An unused slot is always ("", Program.FormTypes.None,
			// ENTRY_NOT_USED). Entry names repeat, for example "PIN_assign" three times and
			// "Parameter" twice, so a name alone does not identify one entry.
			MenuEntry[] localMenuEntryList = new MenuEntry[MENU_COUNT] {
				new MenuEntry ("MainMenu", new MenuButton[] {
				               	new MenuButton			("Close", 					Program.FormTypes.Menu,		FormStatiMenu.Close					),
				               	new MenuButton			("View_btn", 					Program.FormTypes.Menu,		FormStatiMenu.View					),
				               	new MenuButton			("Settings", 				Program.FormTypes.Menu,		FormStatiMenu.Settings				),
				               	new MenuButton			("Functions_btn", 				Program.FormTypes.Menu,		FormStatiMenu.Functions				),
				               	new MenuButton			("Access_btn", 				Program.FormTypes.Menu,		FormStatiMenu.Access				),
				               	new MenuButton			("Info",   					Program.FormTypes.Menu,		FormStatiMenu.Info					),
				               	new MenuButton			("Parameter_List_btn",			Program.FormTypes.History,	FormHistory.FormHistoryPages.ParameterList),
				               	new MenuButton			("Favorite3",				Program.FormTypes.Menu,		FormStatiMenu.Favorite3, 		ShowMainFavorite3		)
			               }),
				new MenuEntry ("Functions", new MenuButton[] {
				               	new MenuButton			("Back",					Program.FormTypes.Menu,		FormStatiMenu.Main					),
				               	new MenuButton			("Zero",   					Program.FormTypes.Scale,		FormScale.FormScaleSetting.Zero		),
				               	new MenuButton			("StartStop",			 		Program.FormTypes.Scale,		FormScale.FormScaleSetting.StartStop	),
				               	new MenuButton			("VAC_SNIF",				Program.FormTypes.Menu,		FormStatiMenu.FunctionOpMode, 	ShowFunctionsOpMode		),
				               	new MenuButton			("Data",					Program.FormTypes.Menu,		FormStatiMenu.Data					),
				               	new MenuButton			("Assistant_btn",				Program.FormTypes.Scale,		FormScale.FormScaleSetting.Assistant,	ShowFunctionsAssistant		),
				               	new MenuButton			("Valves",				Program.FormTypes.Scale,		FormScale.FormScaleSetting.Valves			),
				               	new MenuButton			("CAL",					Program.FormTypes.Menu,		FormStatiMenu.CalibrationFkt						)
			               }),
				new MenuEntry ("ServiceMenu_english", new MenuButton[] {
				               	new MenuButton			("Back_english",				Program.FormTypes.Menu,		FormStatiMenu.Access				),
				               	new MenuButton			("ServiceDiagnosis_english",		Program.FormTypes.Menu,		FormStatiMenu.ServiceDiagnosis		),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("Setup_english",				Program.FormTypes.Menu,		FormStatiMenu.ServiceSetup			),
				               	new MenuButton			("ServiceSettings_english",		Program.FormTypes.Menu,		FormStatiMenu.ServiceSettings			),
				               	new MenuButton			("ServiceFunc_btn_english",		Program.FormTypes.Menu,		FormStatiMenu.ServiceFunctions		),
				               	new MenuButton			("Maintenance_btn_english",		Program.FormTypes.Scale,		FormScale.FormScaleSetting.Maintenance	),
				               	new MenuButton			("Reset_english",				Program.FormTypes.Menu,		FormStatiMenu.ServiceReset			)
			               }),
				new MenuEntry ("RecorderSettings", new MenuButton[] {
				               	new MenuButton			("Back",					Program.FormTypes.Menu,		FormStatiMenu.Data					),
				               	new MenuButton			("Settings",				Program.FormTypes.Scale,		FormScale.FormScaleSetting.Recorder	),
				               	new MenuButton			("Copy",					Program.FormTypes.FileManager,	FormFileManager.FormFileManagerSettings.Copy	),
				               	new MenuButton			("Delete",					Program.FormTypes.FileManager,	FormFileManager.FormFileManagerSettings.Delete),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						)
			               }),
				new MenuEntry ("Settings", new MenuButton[] {
				               	new MenuButton			("Back",		 			Program.FormTypes.Menu,		FormStatiMenu.Main					),
				               	new MenuButton			("Trigger_btn",		 		Program.FormTypes.Menu,		FormStatiMenu.Trigger				),
				               	new MenuButton			("EcoBoost_btn",		 		Program.FormTypes.Scale,		FormScale.FormScaleSetting.EcoBoost,	ShowSettingsEcoBoost		),
				               	new MenuButton			("Favoriten",				Program.FormTypes.Favoriten,	FormFavoriten.FormFavSetting.Favoriten123	),
				               	new MenuButton			("Setup",		 			Program.FormTypes.Menu,		FormStatiMenu.Setup					),
				               	new MenuButton			("Mass",					Program.FormTypes.Scale,		FormScale.FormScaleSetting.Masse		),
				               	new MenuButton			("ZeroFilter",		 		Program.FormTypes.Menu,		FormStatiMenu.ZeroFilter				),
				               	new MenuButton			("DateTime_btn",		 		Program.FormTypes.Menu,		FormStatiMenu.DateTime				)
			               }),
				new MenuEntry ("View", new MenuButton[] {
				               	new MenuButton			("Back",		 			Program.FormTypes.Menu,		FormStatiMenu.Main					),
				               	new MenuButton			("Q_t_axis",		 		Program.FormTypes.Scale,		FormScale.FormScaleSetting.Scale		),
				               	new MenuButton			("Time_axis",		 		Program.FormTypes.Scale,		FormScale.FormScaleSetting.TimeBase	),
				               	new MenuButton			("LimitsDisplay_btn",			Program.FormTypes.Scale,		FormScale.FormScaleSetting.LimitDSP	),
				               	new MenuButton			("Units",					Program.FormTypes.Scale,		FormScale.FormScaleSetting.UnitsDisp	),
				               	new MenuButton			("LeakrateView_btn",			Program.FormTypes.Scale,		FormScale.FormScaleSetting.Graph_view	),
				               	new MenuButton			("Brightness",				Program.FormTypes.Scale,		FormScale.FormScaleSetting.Brightness	),
				               	new MenuButton			("PeakHold",				Program.FormTypes.Scale,		FormScale.FormScaleSetting.PeakHold, 	ShowViewPeakHold		)
			               }),
				new MenuEntry ("Access", new MenuButton[] {
				               	new MenuButton			("Back", 					Program.FormTypes.Menu,		FormStatiMenu.Main					),
				               	new MenuButton			("UserLevel3",				Program.FormTypes.Menu,		FormStatiMenu.UserLevel3			),
				               	new MenuButton			("UserLevel2",				Program.FormTypes.Menu,		FormStatiMenu.UserLevel2			),
				               	new MenuButton			("UserLevel1",				Program.FormTypes.Menu,		FormStatiMenu.UserLevel1			),
				               	new MenuButton			("Service_english",					Program.FormTypes.Menu,		FormStatiMenu.Service				),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("UserLevel0",				Program.FormTypes.Menu,		FormStatiMenu.EndUserAccess			)
			               }),
				new MenuEntry ("CALSettings", new MenuButton[] {
				               	new MenuButton			("Back",					Program.FormTypes.Menu,		FormStatiMenu.CalibrationFkt			),
				               	new MenuButton			("TLintern",					Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.TLintern),
				               	new MenuButton			("CalFactor_btn",				Program.FormTypes.Menu,		FormStatiMenu.CalFactor				),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("TLextern",				Program.FormTypes.Menu,		FormStatiMenu.TLextern				),
				               	new MenuButton			("MachineFactor_btn",			Program.FormTypes.Menu,		FormStatiMenu.MachineSniffFactor		),
				               	new MenuButton			("CALrequest_btn",				Program.FormTypes.Scale,		FormScale.FormScaleSetting.Calibration)
			               }),
				new MenuEntry ("Calibration", new MenuButton[] {
				               	new MenuButton			("Back",					Program.FormTypes.Menu,		FormStatiMenu.Functions				),
				               	new MenuButton			("Internal",				Program.FormTypes.Menu,		FormStatiMenu.StartCALint			),
				               	new MenuButton			("External",				Program.FormTypes.Menu,		FormStatiMenu.StartCALext			),
				               	new MenuButton			("Dynamic",				Program.FormTypes.Menu,		FormStatiMenu.StartCALdyn, 		ShowCalibrationDynamic		),
				               	new MenuButton			("Settings",				Program.FormTypes.Menu,		FormStatiMenu.CALSettings			),
				               	new MenuButton			("Proof_btn",				Program.FormTypes.Menu,		FormStatiMenu.StartPROOFint			),
				               	new MenuButton			("ProofExt_btn",				Program.FormTypes.Menu,		FormStatiMenu.StartPROOFext			),
				               	new MenuButton			("Machine",				Program.FormTypes.Menu,		FormStatiMenu.StartCAL_MF, 		ShowCalibrationMachine		)
			               }),
				new MenuEntry ("Setup", new MenuButton[] {
				               	new MenuButton			("Back",					Program.FormTypes.Menu,		FormStatiMenu.Settings				),
				               	new MenuButton			("MS_Modul",				Program.FormTypes.Menu,		FormStatiMenu.MSModul				),
				               	new MenuButton			("Interfaces",				Program.FormTypes.Menu,		FormStatiMenu.Interface				),
				               	new MenuButton			("Accessory",				Program.FormTypes.Menu,		FormStatiMenu.Accessory, 		ShowSetupAccessory		),
				               	new MenuButton			("RemoteControl_btn",		 		Program.FormTypes.Menu,		FormStatiMenu.RemoteControl			),
				               	new MenuButton			("OpModes_btn",				Program.FormTypes.Menu,		FormStatiMenu.OperationModes			),
				               	new MenuButton			("Compatibility_btn",			Program.FormTypes.Scale,		FormScale.FormScaleSetting.Compatibility, ShowSetupCompatibility		),
				               	new MenuButton			("Notifications_btn",			Program.FormTypes.Menu,		FormStatiMenu.Notifications			)
			               }),
				new MenuEntry ("RemoteControl", new MenuButton[] {
				               	new MenuButton			("Back",					Program.FormTypes.Menu,		FormStatiMenu.Setup					),
				               	new MenuButton			("Language",				Program.FormTypes.Scale,		FormScale.FormScaleSetting.Language	),
				               	new MenuButton			("Messages",				Program.FormTypes.Scale,		FormScale.FormScaleSetting.Messages	),
				               	new MenuButton			("Audio",				Program.FormTypes.Scale,		FormScale.FormScaleSetting.Audio		),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("Power",				Program.FormTypes.Scale,		FormScale.FormScaleSetting.Power		),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("Info",					Program.FormTypes.Info,		FormInfo.FormInfoPages.InfoRC			)
			               }),
				new MenuEntry ("MS_Modul", new MenuButton[] {
				               	new MenuButton			("Back",					Program.FormTypes.Menu,		FormStatiMenu.Setup					),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("TMP",					Program.FormTypes.Menu,		FormStatiMenu.TMP					),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("IonSource",				Program.FormTypes.Menu,		FormStatiMenu.Ionenquelle			),
				               	new MenuButton			("Preamplifier_btn",			Program.FormTypes.Menu,		FormStatiMenu.Preamplifier			),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						)
			               }),
				new MenuEntry ("Interfaces", new MenuButton[] {
				               	new MenuButton			("Back",					Program.FormTypes.Menu,		FormStatiMenu.Setup					),
				               	new MenuButton			("DeviceSelection_btn",		 	Program.FormTypes.Scale,		FormScale.FormScaleSetting.DeviceSelection),
				               	new MenuButton			("IO_Modul_btn",			Program.FormTypes.Menu,		FormStatiMenu.IOModul				),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("Units",					Program.FormTypes.Scale,		FormScale.FormScaleSetting.UnitsInterface),
				               	new MenuButton			("LimitsInterface_btn",			Program.FormTypes.Menu,		FormStatiMenu.LRLimitsInterface		),
				               	new MenuButton			("BusModul_btn",			Program.FormTypes.Menu,		FormStatiMenu.BusModul				),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						)
			               }),
				new MenuEntry ("Accessory", new MenuButton[] {
				               	new MenuButton			("Back",					Program.FormTypes.Menu,		FormStatiMenu.Setup					),
				               	new MenuButton			("DeviceSelection_btn",			Program.FormTypes.Scale,		FormScale.FormScaleSetting.DeviceSelection),
				               	new MenuButton			("CalMate",				Program.FormTypes.Scale,		FormScale.FormScaleSetting.CalMate, 	ShowAccessoryCalMate		),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("XLSnifferAdapter_btn",			Program.FormTypes.Scale,		FormScale.FormScaleSetting.Compatibility,	ShowAccessoryXLSnifferAdapter		),
				               	new MenuButton			("LicenseKeyAQ_btn",		 	Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.SetPinAccu, 	ShowAccessoryLicenseKeyAQ		),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						)
			               }),
				new MenuEntry ("OpModes", new MenuButton[] {
				               	new MenuButton			("Back",					Program.FormTypes.Menu,		FormStatiMenu.Setup					),
				               	new MenuButton			("Vacuum",					Program.FormTypes.Menu,		FormStatiMenu.ModeVAC				),
				               	new MenuButton			("VAC_SNIF",				Program.FormTypes.Scale,		FormScale.FormScaleSetting.VAC_SNIF,	ShowOpModesVacSnif		),
				               	new MenuButton			("OpModeACCU_btn",				Program.FormTypes.Menu,		FormStatiMenu.ModeACCU, 		ShowOpModesAccu		),
				               	new MenuButton			("Flow_btn",				Program.FormTypes.Scale,		FormScale.FormScaleSetting.FlowControl, ShowOpModesFlow		),
				               	new MenuButton			("Sniff_btn",				Program.FormTypes.Menu,		FormStatiMenu.ModeSNIF, 		ShowOpModesSniff		),
				               	new MenuButton			("LR_Correction_btn",		 	Program.FormTypes.Scale,		FormScale.FormScaleSetting.LRCorrection),
				               	new MenuButton			("EquivalenceLR_btn",			Program.FormTypes.Menu,		FormStatiMenu.EquivalenceLR, 	ShowOpModesEquivalenceLR		)
			               }),
				new MenuEntry ("DateTime", new MenuButton[] {
				               	new MenuButton			("Back",					Program.FormTypes.Menu,		FormStatiMenu.Settings				),
				               	new MenuButton			("Time",					Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.Time	),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("Date",					Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.Date),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						)
			               }),
				new MenuEntry ("Trigger", new MenuButton[] {
				               	new MenuButton			("Back",					Program.FormTypes.Menu,		FormStatiMenu.Settings				),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("TriggerSelection_btn",			Program.FormTypes.Scale,		FormScale.FormScaleSetting.ActiveTrigger, 	ShowTriggerSelection	),
				               	new MenuButton			("SearchMode_btn",			Program.FormTypes.Scale,		FormScale.FormScaleSetting.SearchMode, 	ShowTriggerSearchMode		),
				               	new MenuButton			("Trigger1",				Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.Trigger1),
				               	new MenuButton			("Trigger2",				Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.Trigger2),
				               	new MenuButton			("Trigger3",				Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.Trigger3),
				               	new MenuButton			("Trigger4",				Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.Trigger4)
			               }),
				new MenuEntry ("ZeroFilter", new MenuButton[] {
				               	new MenuButton			("Back", 				Program.FormTypes.Menu,		FormStatiMenu.Settings				),
				               	new MenuButton			("Zero",					Program.FormTypes.Scale,		FormScale.FormScaleSetting.ZeroSettings),
				               	new MenuButton			("Filter",					Program.FormTypes.Scale,		FormScale.FormScaleSetting.Filter	),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("FilterSettings",				Program.FormTypes.Menu,		FormStatiMenu.FilterSettings			),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						)
			               }),
				new MenuEntry ("Data", new MenuButton[] {
				               	new MenuButton			("Back",					Program.FormTypes.Menu,		FormStatiMenu.Functions				),
				               	new MenuButton			("Parameter",				Program.FormTypes.Menu,		FormStatiMenu.Parameter				),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("Update",				Program.FormTypes.Menu,		FormStatiMenu.Update				),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("Recorder",				Program.FormTypes.Menu,		FormStatiMenu.Recorder				),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						)
			               }),
				new MenuEntry ("Parameter", new MenuButton[] {
				               	new MenuButton			("Back", 					Program.FormTypes.Menu,		FormStatiMenu.Data					),
				               	new MenuButton			("Load",					Program.FormTypes.FileManager,	FormFileManager.FormFileManagerSettings.Load	),
				               	new MenuButton			("Save",					Program.FormTypes.FileManager,	FormFileManager.FormFileManagerSettings.Save	),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("ERR_WRN_level_btn",		 	Program.FormTypes.Scale,		FormScale.FormScaleSetting.Warnings	),
				               	new MenuButton			("Parameter_List_btn",			Program.FormTypes.History,	FormHistory.FormHistoryPages.ParameterList),
				               	new MenuButton			("Parameter_Access_btn",			Program.FormTypes.History,	FormHistory.FormHistoryPages.ParameterAccess),
				               	new MenuButton			("Reset",					Program.FormTypes.Scale,		FormScale.FormScaleSetting.ResetUser)
			               }),
				new MenuEntry ("Info", new MenuButton[] {
				               	new MenuButton			("Back",					Program.FormTypes.Menu,		FormStatiMenu.Main					),
				               	new MenuButton			("Measurement_btn",			Program.FormTypes.Info,		FormInfo.FormInfoPages.Messwerte		),
				               	new MenuButton			("Temperature",				Program.FormTypes.Info,		FormInfo.FormInfoPages.Temperaturen	),
				               	new MenuButton			("Energy",				Program.FormTypes.Info,		FormInfo.FormInfoPages.Energie		),
				               	new MenuButton			("History",				Program.FormTypes.Menu,		FormStatiMenu.History				),
				               	new MenuButton			("RemoteControl_btn",		 	Program.FormTypes.Info,		FormInfo.FormInfoPages.InfoRC			),
				               	new MenuButton			("MS_Modul",				Program.FormTypes.Info,		FormInfo.FormInfoPages.InfoMSModul	),
				               	new MenuButton			("Interfaces",				Program.FormTypes.Info,		FormInfo.FormInfoPages.InfoInterfaces	)
			               }),
				new MenuEntry ("MSB", new MenuButton[] {
				               	new MenuButton			("Back",					Program.FormTypes.Menu,		FormStatiMenu.MSModul				),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("Info",					Program.FormTypes.Info,		FormInfo.FormInfoPages.InfoMSB		)
			               }),
				new MenuEntry ("IonSource", new MenuButton[] {
				               	new MenuButton			("Back",					Program.FormTypes.Menu,		FormStatiMenu.MSModul				),
				               	new MenuButton			("Emission",				Program.FormTypes.Scale,		FormScale.FormScaleSetting.Emission	),
				               	new MenuButton			("AnodeVolt_btn",			Program.FormTypes.Scale,		FormScale.FormScaleSetting.AnodeVolt	),
				               	new MenuButton			("Cathode",				Program.FormTypes.Scale,		FormScale.FormScaleSetting.Cathode	),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("EmissionCurrent_btn",			Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.EmissionCur, ShowIonSourceEmissionCurrent ),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("Info",					Program.FormTypes.Info,		FormInfo.FormInfoPages.InfoIonSource	)
			               }),
				new MenuEntry ("Preamplifier", new MenuButton[] {
				               	new MenuButton			("Back",					Program.FormTypes.Menu,		FormStatiMenu.MSModul				),
				               	new MenuButton			("ResistorValue_btn",		 	Program.FormTypes.TrigLev, 	FormTrigLev.FormTrigLevSettings.ResistorValue ),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("AmplifierTest_btn",			Program.FormTypes.Scale,		FormScale.FormScaleSetting.AmplifierTest	),
				               	new MenuButton			("AmplifierRange_btn",		 	Program.FormTypes.Scale,		FormScale.FormScaleSetting.AmplifierRange	),
				               	new MenuButton			("AmplifierRangeTime_btn",		Program.FormTypes.Scale,		FormScale.FormScaleSetting.AmplifierRangeTime, ShowPreamplifierRangeTime ),
				               	new MenuButton			("Info",					Program.FormTypes.Info,		FormInfo.FormInfoPages.InfoPreamplifier	)
			               }),
				new MenuEntry ("TMP", new MenuButton[] {
				               	new MenuButton			("Back",					Program.FormTypes.Menu,		FormStatiMenu.MSModul				),
				               	new MenuButton			("Settings",				Program.FormTypes.Scale,		FormScale.FormScaleSetting.TMP		),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("Info",					Program.FormTypes.Info,		FormInfo.FormInfoPages.InfoTMP		)
			               }),
				new MenuEntry ("PTransmitter", new MenuButton[] {
				               	new MenuButton			("Back",					Program.FormTypes.Menu,		FormStatiMenu.ServiceFunctions		),
				               	new MenuButton			("P3Transmitter_btn",			Program.FormTypes.Menu,		FormStatiMenu.P3Transmitter			),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("P4Transmitter_btn",			Program.FormTypes.Menu,		FormStatiMenu.P4Transmitter			),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("Info",					Program.FormTypes.Info,		FormInfo.FormInfoPages.PTransmitter	)
			               }),
				new MenuEntry ("UserLevel1", new MenuButton[] {
				               	new MenuButton			("Back",					Program.FormTypes.Menu,		FormStatiMenu.Access				),
				               	new MenuButton			("ERR_WRN_level_btn",		 	Program.FormTypes.Scale,		FormScale.FormScaleSetting.Warnings	),
				               	new MenuButton			("Parameter_Access_btn",			Program.FormTypes.History,	FormHistory.FormHistoryPages.ParameterAccess),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("PIN_assign_btn",		 		Program.FormTypes.Menu,		FormStatiMenu.PINassignUser1		),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						)
			               }),
				new MenuEntry ("UserLevel2", new MenuButton[] {
				               	new MenuButton			("Back",					Program.FormTypes.Menu,		FormStatiMenu.Access				),
				               	new MenuButton			("ERR_WRN_level_btn",		 	Program.FormTypes.Scale,		FormScale.FormScaleSetting.Warnings	),
				               	new MenuButton			("Parameter_Access_btn",			Program.FormTypes.History,	FormHistory.FormHistoryPages.ParameterAccess),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("PIN_assign_btn",		 		Program.FormTypes.Menu,		FormStatiMenu.PINassignUser2		),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						)
			               }),
				new MenuEntry ("UserLevel3", new MenuButton[] {
				               	new MenuButton			("Back",					Program.FormTypes.Menu,		FormStatiMenu.Access				),
				               	new MenuButton			("ERR_WRN_level_btn",		 	Program.FormTypes.Scale,		FormScale.FormScaleSetting.Warnings	),
				               	new MenuButton			("Parameter_Access_btn",			Program.FormTypes.History,	FormHistory.FormHistoryPages.ParameterAccess),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("PIN_assign_btn",		 		Program.FormTypes.Menu,		FormStatiMenu.PINassignUser3		),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("Reset",					Program.FormTypes.Scale,		FormScale.FormScaleSetting.ResetUser),
				               	new MenuButton			("Maintenance_btn",		 	Program.FormTypes.Scale,		FormScale.FormScaleSetting.Maintenance)
			               }),
				new MenuEntry ("History", new MenuButton[] {
				               	new MenuButton			("Back",					Program.FormTypes.Menu,		FormStatiMenu.Info					),
				               	new MenuButton			("ErrorHistory_btn",			Program.FormTypes.History,	FormHistory.FormHistoryPages.Error	),
				               	new MenuButton			("Calibration",				Program.FormTypes.History,	FormHistory.FormHistoryPages.Calibration),
				               	new MenuButton			("TMPError",				Program.FormTypes.History,	FormHistory.FormHistoryPages.TMP		),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("WarningsActive_btn",		 	Program.FormTypes.History,	FormHistory.FormHistoryPages.ActiveWarnings),
				               	new MenuButton			("Maintenance_btn",		 	Program.FormTypes.History,	FormHistory.FormHistoryPages.Maintenance),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						)
			               }),
				new MenuEntry ("OpModeVAC", new MenuButton[] {	// Operation Modes Vacuum
				               	new MenuButton			("Back",					Program.FormTypes.Menu,		FormStatiMenu.OperationModes			),
				               	new MenuButton			("CalFactor_btn",				Program.FormTypes.Menu,		FormStatiMenu.ModeVAC_CF			),
				               	new MenuButton			("MachineFactor_btn",			Program.FormTypes.Menu,		FormStatiMenu.ModeVAC_MF			),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("TLextern",				Program.FormTypes.Menu,		FormStatiMenu.MODE_VAC_TLext		),
				               	new MenuButton			("TLintern",				Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.TLintern),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						)
			              }),
				new MenuEntry ("OpModeSNIF", new MenuButton[] {
				               	new MenuButton			("Back",					Program.FormTypes.Menu,		FormStatiMenu.OperationModes			),
				               	new MenuButton			("CalFactor_btn",				Program.FormTypes.Menu,		FormStatiMenu.ModeSNIF_CF, 		ShowOpModeSnifCalFactor		),
				               	new MenuButton			("SniffFactor_btn",				Program.FormTypes.Menu,		FormStatiMenu.ModeSNIF_SF, 		ShowOpModeSnifSniffFactor		),
				               	new MenuButton			("Sniffer_btn",				Program.FormTypes.Menu,		FormStatiMenu.Sniffer, 			ShowOpModeSnifSniffer		),
				               	new MenuButton			("GasPercentage_btn",			Program.FormTypes.Menu,		FormStatiMenu.GasPercentage, 		ShowOpModeSnifGasPercentage		),
				               	new MenuButton			("TLextern",				Program.FormTypes.Menu,		FormStatiMenu.MODE_SNIF_TLext, 	ShowOpModeSnifTLextern		),
				               	new MenuButton			("AutoStandby_btn",				Program.FormTypes.Scale,		FormScale.FormScaleSetting.AutoStandby, ShowOpModeSnifAutoStandby		),
				               	new MenuButton			("FlowWarning_btn",		 		Program.FormTypes.Menu,		FormStatiMenu.FlowWarning, 		ShowOpModeSnifFlowWarning		)
			})	,
				new MenuEntry ("CalFactorVAC", new MenuButton[] {
				               	new MenuButton			("Back",					Program.FormTypes.Menu,		FormStatiMenu.ModeVAC				),
				               	new MenuButton			("Mass2",					Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.CalFactorVAC_M2),
				               	new MenuButton			("Mass3",					Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.CalFactorVAC_M3),
				               	new MenuButton			("Mass4",					Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.CalFactorVAC_M4),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						)
			               }),
				new MenuEntry ("MachineFactor", new MenuButton[] {
				               	new MenuButton			("Back",					Program.FormTypes.Menu,		FormStatiMenu.ModeVAC				),
				               	new MenuButton			("Mass2",					Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.MachineFactor_M2),
				               	new MenuButton			("Mass3",					Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.MachineFactor_M3),
				               	new MenuButton			("Mass4",					Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.MachineFactor_M4),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						)
			               }),
				new MenuEntry ("CalFactorSNIF", new MenuButton[] {
				               	new MenuButton			("Back",					Program.FormTypes.Menu,		FormStatiMenu.ModeSNIF				),
				               	new MenuButton			("Mass2",					Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.CalFactorSNIF_M2, ShowCalFactorSnifMass2		),
				               	new MenuButton			("Mass3",					Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.CalFactorSNIF_M3, ShowCalFactorSnifMass3		),
				               	new MenuButton			("Mass4",					Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.CalFactorSNIF_M4, ShowCalFactorSnifMass4		),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("Mass2XL",					Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.CalFactorXL_M2, ShowCalFactorXLMass2		),
				               	new MenuButton			("Mass3XL",					Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.CalFactorXL_M3, ShowCalFactorXLMass3		),
				               	new MenuButton			("Mass4XL",					Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.CalFactorXL_M4, ShowCalFactorXLMass4		)
			               }),
				new MenuEntry ("SniffFactor", new MenuButton[] {
				               	new MenuButton			("Back",					Program.FormTypes.Menu,		FormStatiMenu.ModeSNIF				),
				               	new MenuButton			("Mass2",					Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.SNIF_Factor_M2, ShowSniffFactorMass2		),
				               	new MenuButton			("Mass3",					Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.SNIF_Factor_M3, ShowSniffFactorMass3		),
				               	new MenuButton			("Mass4",					Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.SNIF_Factor_M4, ShowSniffFactorMass4		),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						)
			               }),
				new MenuEntry ("FilterSettings", new MenuButton[] {
				               	new MenuButton			("Back",					Program.FormTypes.Menu,		FormStatiMenu.ZeroFilter				),
				               	new MenuButton			("TwoZone_menu",			Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.FilterSettings, ShowFilterTwoZone		),
				               	new MenuButton			("ZeroTime",				Program.FormTypes.Scale,		FormScale.FormScaleSetting.ZeroTime	),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						)
			})	,
				new MenuEntry ("IO_Modul", new MenuButton[] {
				               	new MenuButton			("Back",					Program.FormTypes.Menu,		FormStatiMenu.Interface				),
				               	new MenuButton			("AnalogOut_btn",				Program.FormTypes.Scale,		FormScale.FormScaleSetting.AOConfig	),
				               	new MenuButton			("PLCin_btn",				Program.FormTypes.Scale,		FormScale.FormScaleSetting.DIConfig	),
				               	new MenuButton			("PLCout_btn",				Program.FormTypes.Scale,		FormScale.FormScaleSetting.DOConfig	),
				               	new MenuButton			("Protocol",				Program.FormTypes.Scale,		FormScale.FormScaleSetting.IOProtocol),
				               	new MenuButton			("AnalogScale_btn",				Program.FormTypes.Scale,		FormScale.FormScaleSetting.AOScale	),
				               	new MenuButton			("Audio",					Program.FormTypes.Scale,		FormScale.FormScaleSetting.IOAudio, 	ShowIOModulAudio		),
				               	new MenuButton			("Info",					Program.FormTypes.Info,		FormInfo.FormInfoPages.InfoIO		)
			               }),
				new MenuEntry ("BusModul", new MenuButton[] {
				               	new MenuButton			("Back",					Program.FormTypes.Menu,		FormStatiMenu.Interface				),
				               	new MenuButton			("Address",				Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.BusAddress),
				               	new MenuButton			("Profile",					Program.FormTypes.Scale,		FormScale.FormScaleSetting.FieldBusProfile, ShowBusModulProfile		),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("Info",					Program.FormTypes.Info,		FormInfo.FormInfoPages.InfoBUS		)
			               }),
				new MenuEntry ("P3Transmitter", new MenuButton[] {
				               	new MenuButton			("Back",					Program.FormTypes.Menu,		FormStatiMenu.Drucktransmitter			),
				               	new MenuButton			("PressureMin",				Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.P3PressureMin),
				               	new MenuButton			("VoltageMin",				Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.P3VoltageMin),
				               	new MenuButton			("Mode",					Program.FormTypes.Scale,		FormScale.FormScaleSetting.P3mode		),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("PressureMax",				Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.P3PressureMax),
				               	new MenuButton			("VoltageMax",				Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.P3VoltageMax),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						)
			               }),
				new MenuEntry ("P4Transmitter", new MenuButton[] {
				               	new MenuButton			("Back",					Program.FormTypes.Menu,		FormStatiMenu.Drucktransmitter			),
				               	new MenuButton			("PressureMin",				Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.P4PressureMin),
				               	new MenuButton			("CurrentMin",				Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.P4CurrentMin),
				               	new MenuButton			("Mode",					Program.FormTypes.Scale,		FormScale.FormScaleSetting.P4mode		),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("PressureMax",				Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.P4PressureMax),
				               	new MenuButton			("CurrentMax",				Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.P4CurrentMax),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						)
			               }),
				new MenuEntry ("PIN_assign_english", new MenuButton[] {
				               	new MenuButton			("Back",					Program.FormTypes.Menu,		FormStatiMenu.ServiceSettings			),
				               	new MenuButton			("UserLevel3_english",				Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.SetPinUserLevel3),
				               	new MenuButton			("UserLevel2_english",				Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.SetPinUserLevel2),
				               	new MenuButton			("UserLevel1_english",				Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.SetPinUserLevel1),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						)
			               }),
				new MenuEntry ("PIN_assign", new MenuButton[] {
				               	new MenuButton			("Back",					Program.FormTypes.Menu,		FormStatiMenu.UserLevel1			),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("UserLevel1",				Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.SetPinUserLevel1),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						)
			               }),
				new MenuEntry ("PIN_assign", new MenuButton[] {
				               	new MenuButton			("Back",					Program.FormTypes.Menu,		FormStatiMenu.UserLevel2			),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("UserLevel2",				Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.SetPinUserLevel2),
				               	new MenuButton			("UserLevel1",				Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.SetPinUserLevel1),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						)
			               }),
				new MenuEntry ("PIN_assign", new MenuButton[] {
				               	new MenuButton			("Back",					Program.FormTypes.Menu,		FormStatiMenu.UserLevel3			),
				               	new MenuButton			("UserLevel3",				Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.SetPinUserLevel3),
				               	new MenuButton			("UserLevel2",				Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.SetPinUserLevel2),
				               	new MenuButton			("UserLevel1",				Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.SetPinUserLevel1),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						)
			               }),
				new MenuEntry ("SoftwareUpdate", new MenuButton[] {
				               	new MenuButton			("Back",					Program.FormTypes.Menu,		FormStatiMenu.Data					),
				               	new MenuButton			("RemoteControl_btn",		 	Program.FormTypes.Menu,		FormStatiMenu.SWUpdateRC			),
				               	new MenuButton			("MSB",					Program.FormTypes.Menu,		FormStatiMenu.SWUpdateMSB			),
				               	new MenuButton			("IO_Modul_btn",			Program.FormTypes.Menu,		FormStatiMenu.SWUpdateIO			),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("GasLibrary_btn",		 		Program.FormTypes.Menu,		FormStatiMenu.SWUpdateGasLib, 	ShowSWUpdateGasLibrary		),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						)
			               }),
				new MenuEntry ("ServiceSetup_english", new MenuButton[] {
				               	new MenuButton			("Back",					Program.FormTypes.Menu,		FormStatiMenu.Service				),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("SerialNo_btn_english",		Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.SerialNo),
				               	new MenuButton			("Reset_english",				Program.FormTypes.Scale,		FormScale.FormScaleSetting.ResetSetup),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						)
			               }),
				new MenuEntry ("FlowWarning", new MenuButton[] {
				               	new MenuButton			("Back",					Program.FormTypes.Menu,		FormStatiMenu.ModeSNIF				),
				               	new MenuButton			("BlockedXL_btn",			Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.MinPressureXLSnif, ShowFlowWarningBlockedXL	),
				               	new MenuButton			("Blocked_btn",				Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.MinPressureSnif, ShowFlowWarningBlocked	),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("BrokenXL_btn",				Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.MaxPressureXLSnif, ShowFlowWarningBrokenXL	),
				               	new MenuButton			("Broken_btn",				Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.MaxPressureSnif, ShowFlowWarningBroken	),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						)
			               }),
				new MenuEntry ("LimitsInterface", new MenuButton[] {
				               	new MenuButton			("Back",					Program.FormTypes.Menu,		FormStatiMenu.Interface				),
				               	new MenuButton			("LimitsUpperVAC",				Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.LRLimitIF_VAC_Upper),
				               	new MenuButton			("LimitsLowerVAC",				Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.LRLimitIF_VAC_Lower),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("LimitsUpperSNIF",				Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.LRLimitIF_SNIF_Upper, ShowLimitsUpperSnif	),
				               	new MenuButton			("LimitsLowerSNIF",				Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.LRLimitIF_SNIF_Lower, ShowLimitsLowerSnif	),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						)
			               }),
			     	new MenuEntry ("Sniffer", new MenuButton[] {
				               	new MenuButton			("Back",					Program.FormTypes.Menu,		FormStatiMenu.ModeSNIF				),
				               	new MenuButton			("SnifferKey_btn",		 		Program.FormTypes.Scale,		FormScale.FormScaleSetting.SnifferKey, ShowSnifferKey		),
				               	new MenuButton			("SnifferLED_btn",		 		Program.FormTypes.Scale,		FormScale.FormScaleSetting.SnifferLED, ShowSnifferLED		),
				               	new MenuButton			("SnifferBeep_btn",		 		Program.FormTypes.Scale,		FormScale.FormScaleSetting.SnifferBeep, ShowSnifferBeep		),
				               	new MenuButton			("Messages",				Program.FormTypes.Scale,		FormScale.FormScaleSetting.SnifferMessages, ShowSnifferMessages	),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("Info",					Program.FormTypes.Info,		FormInfo.FormInfoPages.InfoSniffer, 	ShowSnifferInfo		)
			               }),
				new MenuEntry ("GasPercentage", new MenuButton[] {
				               	new MenuButton			("Back",					Program.FormTypes.Menu,		FormStatiMenu.ModeSNIF				),
				               	new MenuButton			("Mass2",					Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.GasPercentage_M2, ShowGasPercentageMass2		),
				               	new MenuButton			("Mass3",					Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.GasPercentage_M3, ShowGasPercentageMass3		),
				               	new MenuButton			("Mass4",					Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.GasPercentage_M4, ShowGasPercentageMass4		),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						)
			               }),
				new MenuEntry ("Testleak_externVAC", new MenuButton[] {
				               	new MenuButton			("Back",					Program.FormTypes.Menu,		FormStatiMenu.ModeVAC				),
				               	new MenuButton			("Mass2",					Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.TLexternVAC_M2),
				               	new MenuButton			("Mass3",					Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.TLexternVAC_M3),
				               	new MenuButton			("Mass4",					Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.TLexternVAC_M4),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("SelectedMass",				Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.TLexternVAC, ShowTLexternVacSelectedMass		),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						)
			               }),
				new MenuEntry ("Testleak_externSNIF", new MenuButton[] {
				               	new MenuButton			("Back",					Program.FormTypes.Menu,		FormStatiMenu.ModeSNIF				),
				               	new MenuButton			("Mass2",					Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.TLexternSNIF_M2, ShowTLexternSnifMass2		),
				               	new MenuButton			("Mass3",					Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.TLexternSNIF_M3, ShowTLexternSnifMass3		),
				               	new MenuButton			("Mass4",					Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.TLexternSNIF_M4, ShowTLexternSnifMass4		),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("SelectedMass",				Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.TLexternSNIF, ShowTLexternSnifSelectedMass		),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						)
			               }),
				new MenuEntry ("ServiceFunc_english", new MenuButton[] {
				               	new MenuButton			("Back",					Program.FormTypes.Menu,		FormStatiMenu.Service				),
				               	new MenuButton			("MassTune_english",				Program.FormTypes.Scale,		FormScale.FormScaleSetting.MassTune	),
				               	new MenuButton			("Preamplifier_english",			Program.FormTypes.Scale,		FormScale.FormScaleSetting.AmplifierService),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("PTransmitter_btn",		 	Program.FormTypes.Menu,		FormStatiMenu.Drucktransmitter, 	ShowServicePTransmitter		),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						)
			               }),
				new MenuEntry ("SerialNo_english", new MenuButton[] {
				               	new MenuButton			("Back",					Program.FormTypes.Menu,		FormStatiMenu.ServiceSettings			),
				               	new MenuButton			("SerialNoSL_btn_english",			Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.SerialNoSL, ShowSerialNoSL	),
				               	new MenuButton			("SerialNoMSB_btn_english",			Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.SerialNoMSB),
				               	new MenuButton			("SerialNoLD_btn_english",			Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.SerialNoLD),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						)
			               }),
				new MenuEntry ("OpModeACCU", new MenuButton[] {
				               	new MenuButton			("Back",					Program.FormTypes.Menu,		FormStatiMenu.OperationModes, 	ShowOpModeAccuBack		),
				               	new MenuButton			("ChamberVolume_btn",		 	Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.ChamberVolume, ShowOpModeAccuChamberVolume),
				               	new MenuButton			("MeasurementTime_btn",			Program.FormTypes.Scale,		FormScale.FormScaleSetting.MeasurementTime, ShowOpModeAccuMeasurementTime),
				               	new MenuButton			("CalFactor",				Program.FormTypes.Menu,		FormStatiMenu.CalFactorACCU, 	ShowOpModeAccuCalFactor		),
				               	new MenuButton			("Trigger1",				Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.Trigger1, ShowOpModeAccuTrigger1),
				               	new MenuButton			("VolumeUnit",				Program.FormTypes.Scale,		FormScale.FormScaleSetting.VolumeUnitDisp, ShowOpModeAccuVolumeUnit),
				               	new MenuButton			("GasPercentage_btn",			Program.FormTypes.Menu,		FormStatiMenu.GasPercentageACCU, 	ShowOpModeAccuGasPercentage		),
				               	new MenuButton			("PressureLimitsAQ_btn",			Program.FormTypes.Menu,		FormStatiMenu.PressureLimitsAQ, 	ShowOpModeAccuPressureLimits		)
			               }),
				new MenuEntry ("EquivalenceLR", new MenuButton[] {
				               	new MenuButton			("Back",					Program.FormTypes.Menu,		FormStatiMenu.OperationModes			),
				               	new MenuButton			("EquiLR_Factors_btn",			Program.FormTypes.Menu,		FormStatiMenu.EquiLR_Factors, 	ShowEquiLRFactors		),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("EquiGasSelect",				Program.FormTypes.Scale,		FormScale.FormScaleSetting.ActiveEquiGas, ShowEquiGasSelect	),
				               	new MenuButton			("EquiLR_Molmass_btn",			Program.FormTypes.Menu,		FormStatiMenu.EquiLR_Molmass, 	ShowEquiLRMolmass		),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("EquiGasListConfig_btn",		 	Program.FormTypes.Scale,		FormScale.FormScaleSetting.EquiGasListConfig, ShowEquiGasListConfig)
				}),
				new MenuEntry ("EquiLR_Factors", new MenuButton[] {
				               	new MenuButton			("Back",					Program.FormTypes.Menu,		FormStatiMenu.EquivalenceLR			),
				               	new MenuButton			("Mass2",					Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.EquivalenceGasFactorSNIF_M2, ShowEquiFactorMass2		),
				               	new MenuButton			("Mass3",					Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.EquivalenceGasFactorSNIF_M3, ShowEquiFactorMass3		),
				               	new MenuButton			("Mass4",					Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.EquivalenceGasFactorSNIF_M4, ShowEquiFactorMass4		),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						)
				}),
				new MenuEntry ("EquiLR_Molmass", new MenuButton[] {
				               	new MenuButton			("Back",					Program.FormTypes.Menu,		FormStatiMenu.EquivalenceLR			),
				               	new MenuButton			("Mass2",					Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.MolarMassEquivalenceGas_M2, ShowEquiMolmassMass2		),
				               	new MenuButton			("Mass3",					Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.MolarMassEquivalenceGas_M3, ShowEquiMolmassMass3		),
				               	new MenuButton			("Mass4",					Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.MolarMassEquivalenceGas_M4, ShowEquiMolmassMass4		),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						)
				}),
				new MenuEntry ("Reset_english", new MenuButton[] {
					new MenuButton			("Back",					Program.FormTypes.Menu,		FormStatiMenu.Service				),
					new MenuButton			("History",					Program.FormTypes.Scale,		FormScale.FormScaleSetting.ResetHistory),
					new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
					new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
					new MenuButton			("Parameter",				Program.FormTypes.Scale,		FormScale.FormScaleSetting.ResetUser),
					new MenuButton			("OpHours_btn",				Program.FormTypes.Scale,		FormScale.FormScaleSetting.ResetOpHours),
					new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
					new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						)
				}),
				new MenuEntry ("Parameter", new MenuButton[] {
				               	new MenuButton			("Back", 					Program.FormTypes.Menu,		FormStatiMenu.ServiceSettings			),
				               	new MenuButton			("Load",					Program.FormTypes.FileManager,	FormFileManager.FormFileManagerSettings.Load	),
				               	new MenuButton			("Save",					Program.FormTypes.FileManager,	FormFileManager.FormFileManagerSettings.Save	),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("ERR_WRN_level_btn",		 	Program.FormTypes.Scale,		FormScale.FormScaleSetting.Warnings	),
				               	new MenuButton			("Parameter_List_btn",			Program.FormTypes.History,	FormHistory.FormHistoryPages.ParameterList),
				               	new MenuButton			("Parameter_Access_btn",			Program.FormTypes.History,	FormHistory.FormHistoryPages.ParameterAccess),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						)
			}),
			new MenuEntry ("ServiceSettings_english", new MenuButton[] {
				               	new MenuButton			("Back", 					Program.FormTypes.Menu,		FormStatiMenu.Service				),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("Parameter",				Program.FormTypes.Menu,		FormStatiMenu.ParameterService			),
				               	new MenuButton			("OpModeACCU_btn",				Program.FormTypes.Scale,		FormScale.FormScaleSetting.SetAQmodeID, ShowServiceAccuMode			),
				               	new MenuButton			("PIN_assign_english",				Program.FormTypes.Menu,		FormStatiMenu.PINassignService		),
				               	new MenuButton			("SLXLBit_btn_english",			Program.FormTypes.Scale,		FormScale.FormScaleSetting.SLXLBit, ShowServiceSLXLBit		),
				               	new MenuButton			("SerialNo_btn_english",			Program.FormTypes.Menu,		FormStatiMenu.ServiceSerialNo			),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						)
			}),
			new MenuEntry ("ServiceDiagnosis_english", new MenuButton[] {
				               	new MenuButton			("Back",					Program.FormTypes.Menu,		FormStatiMenu.Service				),
				               	new MenuButton			("TestCU_english",				Program.FormTypes.Test,		NO_PARAMETER_USED					),
 				            	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
								new MenuButton			("ExportLogFile_english",			Program.FormTypes.FileManager,	FormFileManager.FormFileManagerSettings.ExportLog),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("Info",					Program.FormTypes.Info,		FormInfo.FormInfoPages.Service		)
			               }),
			new MenuEntry ("PressureLimitsAQ", new MenuButton[] {
				               	new MenuButton			("Back",					Program.FormTypes.Menu,		FormStatiMenu.ModeACCU				),
				               	new MenuButton			("PressureMin",				Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.MinPressureAQMode, ShowPressureLimitsAQMin),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("PressureMax",				Program.FormTypes.TrigLev,	FormTrigLev.FormTrigLevSettings.MaxPressureAQMode, ShowPressureLimitsAQMax),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						)
			               }),
				new MenuEntry ("Notifications", new MenuButton[] {
				               	new MenuButton			("Back", 	 				Program.FormTypes.Menu,		FormStatiMenu.Setup					),
				               	new MenuButton			("WarningToError_btn", 	Program.FormTypes.Scale,		FormScale.FormScaleSetting.WarningToError),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("CALrequest_btn", 			Program.FormTypes.Scale,		FormScale.FormScaleSetting.Calibration	),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						)
			               }),
				new MenuEntry ("EmptyMenu", new MenuButton[] {
				               	new MenuButton			("Back",					Program.FormTypes.Menu,		FormStatiMenu.Main					),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
				               	new MenuButton			("",						Program.FormTypes.None,		ENTRY_NOT_USED						),
			})
			};
			// The built array is stored into the shared static field only after all MenuEntry and
			// MenuButton objects exist. Any code reading MenuEntryList therefore sees the full
			// table, with MENU_COUNT entries of eight buttons each. Because this is the only
			// assignment shown, all menus read the same instances. A change made to an entry
			// through this field would be seen everywhere the table is used.
			MenuEntryList = localMenuEntryList;
		}
	}
}
