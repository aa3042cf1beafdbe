/*
 * Decides which menu buttons appear by reading static flags on Param and Favorite, and defines the
 * button, menu-entry, menu-state and visibility-delegate types those decisions attach to. Each
 * Show… method is a parameterless static predicate that matches the ShowButton delegate. It can
 * therefore be stored in a MenuButton's IsButtonVisible field and evaluated later, so it reflects
 * the flags at the moment of the call rather than at construction. Most predicates follow a few
 * recurring patterns over Param.IsSlimFast, Param.IsZenridor and Param.IsZenridorWithSniff. A few
 * also consult IsAccu, IsModeSniffer, IsSL3000, IsIO1500 or a parameter's bConsistent flag.
 * MenuEntry groups a header with an array of MenuButton, and FormStatiMenu numbers the menu pages
 * and actions.
 */
namespace LDS3000RC
{
    using System;
    using System.Windows.Forms;

    public partial class FormMenu : Form
    {
        /// <summary>
        /// Shows the third favorite button whenever a function is assigned to it: the result is
        /// false only for FavoriteFunction.NoFavorite, so any other enum value shows the button.
        /// </summary>
        private static bool ShowMainFavorite3()
        {
            if (Favorite.Fav3Function != Favorite.FavoriteFunction.NoFavorite)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Hidden on SlimFast devices. On Arnova devices it is shown only when IsZenridorWithSniff is
        /// set. Every other device shows it. Many handlers below use this same rule.
        /// </summary>
        private static bool ShowFunctionsOpMode()
        {
            // Outcomes of the nested checks: IsSlimFast true gives false whatever the other flags
            // are; IsSlimFast false with IsZenridor false gives true; with IsZenridor true the
            // result equals IsZenridorWithSniff. IsZenridorWithSniff is only read when IsZenridor
            // is set.
            if (!Param.IsSlimFast)
            {
                if (!Param.IsZenridor || Param.IsZenridorWithSniff)
                {
                    return true;
                }
            }
            return false;
        }

        private static bool ShowFunctionsAssistant()
        {
            // Unlike the operating-mode rule, IsZenridorWithSniff plays no part here: any device
            // with IsZenridor set hides the assistant, sniff or not. The same two-flag test recurs
            // in many predicates below, such as the compatibility, accumulation and XL
            // calibration-factor ones.
            if (!Param.IsSlimFast && !Param.IsZenridor)
            {
                return true;
            }
            return false;
        }

        private static bool ShowSettingsEcoBoost()
        {
            // Three independent vetoes: any one of IsSlimFast, IsAccu or IsModeSniffer hides the
            // setting. IsZenridor is not consulted, so a device with only that flag set still
            // shows it.
            if (!Param.IsSlimFast && !Param.IsAccu && !Param.IsModeSniffer)
            {
                return true;
            }
            return false;
        }

        private static bool ShowViewPeakHold()
        {
            // Same nested test as ShowFunctionsOpMode, but each predicate carries its own copy of
            // the condition, so changing one does not change the other.
            if (!Param.IsSlimFast)
            {
                if (!Param.IsZenridor || Param.IsZenridorWithSniff)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Hidden on every Arnova device, whatever IsZenridorWithSniff says. Shown on all other
        /// devices, SlimFast included.
        /// </summary>
        private static bool ShowCalibrationDynamic()
        {
            if (!Param.IsZenridor)
            {
                return true;
            }
            return false;
        }

        private static bool ShowCalibrationMachine()
        {
            // Same test as ShowCalibrationDynamic: only IsZenridor decides, so IsSlimFast devices
            // show this button too.
            if (!Param.IsZenridor)
            {
                return true;
            }
            return false;
        }

        private static bool ShowSetupAccessory()
        {
            // Only IsSlimFast hides this entry; devices with IsZenridor set still show it, unlike
            // most entries in this file.
            if (!Param.IsSlimFast)
            {
                return true;
            }
            return false;
        }

        private static bool ShowSetupCompatibility()
        {
            if (!Param.IsSlimFast && !Param.IsZenridor)
            {
                return true;
            }
            return false;
        }

        private static bool ShowAccessoryCalMate()
        {
            // Any of IsSlimFast, IsAccu or IsZenridor hides this entry; the XLSnifferAdapter check
            // below applies the same three vetoes.
            if (!Param.IsSlimFast && !Param.IsAccu && !Param.IsZenridor)
            {
                return true;
            }
            return false;
        }

        private static bool ShowAccessoryXLSnifferAdapter()
        {
            if (!Param.IsSlimFast && !Param.IsAccu && !Param.IsZenridor)
            {
                return true;
            }
            return false;
        }

        private static bool ShowAccessoryLicenseKeyAQ()
        {
            // IsAccu is not consulted here, so unlike the two accessory entries above, a device
            // with only IsAccu set still shows the license key entry.
            if (!Param.IsSlimFast && !Param.IsZenridor)
            {
                return true;
            }
            return false;
        }

        private static bool ShowOpModesVacSnif()
        {
            // The operating-mode entries split two ways: VacSnif, Sniff and EquivalenceLR use the
            // nested sniff-aware test, whereas Accu and Flow hide on any device with IsZenridor
            // set.
            if (!Param.IsSlimFast)
            {
                if (!Param.IsZenridor || Param.IsZenridorWithSniff)
                {
                    return true;
                }
            }
            return false;
        }

        private static bool ShowOpModesAccu()
        {
            if (!Param.IsSlimFast && !Param.IsZenridor)
            {
                return true;
            }
            return false;
        }

        private static bool ShowOpModesFlow()
        {
            if (!Param.IsSlimFast && !Param.IsZenridor)
            {
                return true;
            }
            return false;
        }

        private static bool ShowOpModesSniff()
        {
            if (!Param.IsSlimFast)
            {
                if (!Param.IsZenridor || Param.IsZenridorWithSniff)
                {
                    return true;
                }
            }
            return false;
        }

        private static bool ShowOpModesEquivalenceLR()
        {
            if (!Param.IsSlimFast)
            {
                if (!Param.IsZenridor || Param.IsZenridorWithSniff)
                {
                    return true;
                }
            }
            return false;
        }

        private static bool ShowTriggerSelection()
        {
            // Only IsAccu decides; devices with IsSlimFast or IsZenridor set still show trigger
            // selection unless IsAccu is also set.
            if (!Param.IsAccu)
            {
                return true;
            }
            return false;
        }

        private static bool ShowTriggerSearchMode()
        {
            // Adds IsSlimFast and IsZenridor vetoes to the IsAccu one, so search mode is visible
            // only on devices that also show trigger selection.
            if (!Param.IsSlimFast && !Param.IsAccu && !Param.IsZenridor)
            {
                return true;
            }
            return false;
        }

        private static bool ShowIonSourceEmissionCurrent()
        {
            // Visibility follows the bConsistent flag of Param.EmissionSetCurrent rather than any
            // device type: the button appears only while that parameter reports bConsistent as
            // true.
            if (!Param.EmissionSetCurrent.bConsistent)
            {
                return false;
            }
            return true;
        }

        private static bool ShowPreamplifierRangeTime()
        {
            // Both conditions must hold to show the button: RangeDownDelay500GOhm must have
            // bConsistent true and IsSL3000 must be set. Example: an IsSL3000 device whose
            // parameter has bConsistent false returns false here.
            if (!Param.RangeDownDelay500GOhm.bConsistent || !Param.IsSL3000)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Hidden on Arnova devices without sniff. Unlike the rule at ShowFunctionsOpMode, SlimFast devices do show
        /// this button.
        /// </summary>
        private static bool ShowOpModeSnifCalFactor()
        {
            if (!Param.IsZenridor || Param.IsZenridorWithSniff)
            {
                return true;
            }
            return false;
        }

        private static bool ShowOpModeSnifSniffFactor()
        {
            // The sniff-mode entries from calibration factor through flow warning share this test,
            // which has no IsSlimFast check. The exception is AutoStandby, which ignores
            // IsZenridorWithSniff.
            if (!Param.IsZenridor || Param.IsZenridorWithSniff)
            {
                return true;
            }
            return false;
        }

        private static bool ShowOpModeSnifSniffer()
        {
            if (!Param.IsZenridor || Param.IsZenridorWithSniff)
            {
                return true;
            }
            return false;
        }

        private static bool ShowOpModeSnifGasPercentage()
        {
            if (!Param.IsZenridor || Param.IsZenridorWithSniff)
            {
                return true;
            }
            return false;
        }

        private static bool ShowOpModeSnifTLextern()
        {
            if (!Param.IsZenridor || Param.IsZenridorWithSniff)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Hidden on every Arnova device, whatever IsZenridorWithSniff says.
        /// </summary>
        private static bool ShowOpModeSnifAutoStandby()
        {
            if (!Param.IsZenridor)
            {
                return true;
            }
            return false;
        }

        private static bool ShowOpModeSnifFlowWarning()
        {
            if (!Param.IsZenridor || Param.IsZenridorWithSniff)
            {
                return true;
            }
            return false;
        }

        private static bool ShowCalFactorSnifMass2()
        {
            // Sniff calibration factors for masses 2, 3 and 4 use the nested test, while the XL
            // calibration factors below hide on any IsZenridor device. A device with both
            // IsZenridor and IsZenridorWithSniff set therefore shows the Snif factors but not the
            // XL ones.
            if (!Param.IsSlimFast)
            {
                if (!Param.IsZenridor || Param.IsZenridorWithSniff)
                {
                    return true;
                }
            }
            return false;
        }

        private static bool ShowCalFactorSnifMass3()
        {
            if (!Param.IsSlimFast)
            {
                if (!Param.IsZenridor || Param.IsZenridorWithSniff)
                {
                    return true;
                }
            }
            return false;
        }

        private static bool ShowCalFactorSnifMass4()
        {
            if (!Param.IsSlimFast)
            {
                if (!Param.IsZenridor || Param.IsZenridorWithSniff)
                {
                    return true;
                }
            }
            return false;
        }

        private static bool ShowCalFactorXLMass2()
        {
            if (!Param.IsSlimFast && !Param.IsZenridor)
            {
                return true;
            }
            return false;
        }

        private static bool ShowCalFactorXLMass3()
        {
            if (!Param.IsSlimFast && !Param.IsZenridor)
            {
                return true;
            }
            return false;
        }

        private static bool ShowCalFactorXLMass4()
        {
            if (!Param.IsSlimFast && !Param.IsZenridor)
            {
                return true;
            }
            return false;
        }

        private static bool ShowSniffFactorMass2()
        {
            // Sniff factors for masses 2, 3 and 4 repeat the same nested test, so all three
            // buttons appear or disappear together.
            if (!Param.IsSlimFast)
            {
                if (!Param.IsZenridor || Param.IsZenridorWithSniff)
                {
                    return true;
                }
            }
            return false;
        }

        private static bool ShowSniffFactorMass3()
        {
            if (!Param.IsSlimFast)
            {
                if (!Param.IsZenridor || Param.IsZenridorWithSniff)
                {
                    return true;
                }
            }
            return false;
        }

        private static bool ShowSniffFactorMass4()
        {
            if (!Param.IsSlimFast)
            {
                if (!Param.IsZenridor || Param.IsZenridorWithSniff)
                {
                    return true;
                }
            }
            return false;
        }

        private static bool ShowFilterTwoZone()
        {
            // Only IsSlimFast hides the two-zone filter; the IsZenridor flags are not read.
            if (!Param.IsSlimFast)
            {
                return true;
            }
            return false;
        }

        private static bool ShowIOModulAudio()
        {
            // Unlike the device-type vetoes around it, this entry is opt-in: it appears only when
            // Param.IsIO1500 is true, and IsSlimFast and IsZenridor are not consulted.
            if (Param.IsIO1500)
            {
                return true;
            }
            return false;
        }

        private static bool ShowBusModulProfile()
        {
            // Hidden whenever IsZenridor is set, sniff or not; IsSlimFast devices keep this entry.
            if (!Param.IsZenridor)
            {
                return true;
            }
            return false;
        }

        private static bool ShowSWUpdateGasLibrary()
        {
            // Offered on exactly the devices that show the sniff operating mode, because the test
            // matches ShowOpModesSniff.
            if (!Param.IsSlimFast)
            {
                if (!Param.IsZenridor || Param.IsZenridorWithSniff)
                {
                    return true;
                }
            }
            return false;
        }

        private static bool ShowFlowWarningBlockedXL()
        {
            // The flow-warning buttons come in pairs: the XL variants hide on every IsZenridor
            // device, while the plain variants stay visible when IsZenridorWithSniff is set.
            // Example: with IsZenridor and IsZenridorWithSniff both true, Blocked and Broken show
            // but neither XL variant does. Neither pair checks IsSlimFast.
            if (!Param.IsZenridor)
            {
                return true;
            }
            return false;
        }

        private static bool ShowFlowWarningBlocked()
        {
            if (!Param.IsZenridor || Param.IsZenridorWithSniff)
            {
                return true;
            }
            return false;
        }

        private static bool ShowFlowWarningBrokenXL()
        {
            if (!Param.IsZenridor)
            {
                return true;
            }
            return false;
        }

        private static bool ShowFlowWarningBroken()
        {
            if (!Param.IsZenridor || Param.IsZenridorWithSniff)
            {
                return true;
            }
            return false;
        }

        private static bool ShowLimitsUpperSnif()
        {
            // Upper and lower sniff limits share the nested test, so they are always shown or
            // hidden together.
            if (!Param.IsSlimFast)
            {
                if (!Param.IsZenridor || Param.IsZenridorWithSniff)
                {
                    return true;
                }
            }
            return false;
        }

        private static bool ShowLimitsLowerSnif()
        {
            if (!Param.IsSlimFast)
            {
                if (!Param.IsZenridor || Param.IsZenridorWithSniff)
                {
                    return true;
                }
            }
            return false;
        }

        private static bool ShowSnifferKey()
        {
            // Within the sniffer entries, Key and Messages use the sniff-aware nested test, while
            // LED, Beep and Info hide on any IsZenridor device. A device with IsZenridorWithSniff
            // set therefore sees only Key and Messages there.
            if (!Param.IsSlimFast)
            {
                if (!Param.IsZenridor || Param.IsZenridorWithSniff)
                {
                    return true;
                }
            }
            return false;
        }

        private static bool ShowSnifferLED()
        {
            if (!Param.IsSlimFast && !Param.IsZenridor)
            {
                return true;
            }
            return false;
        }

        private static bool ShowSnifferBeep()
        {
            if (!Param.IsSlimFast && !Param.IsZenridor)
            {
                return true;
            }
            return false;
        }

        private static bool ShowSnifferMessages()
        {
            if (!Param.IsSlimFast)
            {
                if (!Param.IsZenridor || Param.IsZenridorWithSniff)
                {
                    return true;
                }
            }
            return false;
        }

        private static bool ShowSnifferInfo()
        {
            if (!Param.IsSlimFast && !Param.IsZenridor)
            {
                return true;
            }
            return false;
        }

        private static bool ShowGasPercentageMass2()
        {
            // Gas-percentage mass entries skip the IsSlimFast check, so IsSlimFast devices show
            // them, unlike the sniff calibration and sniff factor masses above.
            if (!Param.IsZenridor || Param.IsZenridorWithSniff)
            {
                return true;
            }
            return false;
        }

        private static bool ShowGasPercentageMass3()
        {
            if (!Param.IsZenridor || Param.IsZenridorWithSniff)
            {
                return true;
            }
            return false;
        }

        private static bool ShowGasPercentageMass4()
        {
            if (!Param.IsZenridor || Param.IsZenridorWithSniff)
            {
                return true;
            }
            return false;
        }

        private static bool ShowTLexternVacSelectedMass()
        {
            // Only IsZenridor hides this vacuum selected-mass entry; IsSlimFast and
            // IsZenridorWithSniff are not read.
            if (!Param.IsZenridor)
            {
                return true;
            }
            return false;
        }

        private static bool ShowTLexternSnifMass2()
        {
            // Sniff masses 2 to 4 use the nested test, whereas the sniff selected-mass entry below
            // hides on every IsZenridor device regardless of IsZenridorWithSniff.
            if (!Param.IsSlimFast)
            {
                if (!Param.IsZenridor || Param.IsZenridorWithSniff)
                {
                    return true;
                }
            }
            return false;
        }

        private static bool ShowTLexternSnifMass3()
        {
            if (!Param.IsSlimFast)
            {
                if (!Param.IsZenridor || Param.IsZenridorWithSniff)
                {
                    return true;
                }
            }
            return false;
        }

        private static bool ShowTLexternSnifMass4()
        {
            if (!Param.IsSlimFast)
            {
                if (!Param.IsZenridor || Param.IsZenridorWithSniff)
                {
                    return true;
                }
            }
            return false;
        }

        private static bool ShowTLexternSnifSelectedMass()
        {
            if (!Param.IsSlimFast && !Param.IsZenridor)
            {
                return true;
            }
            return false;
        }

        private static bool ShowServicePTransmitter()
        {
            // Only IsSlimFast hides this service entry.
            if (!Param.IsSlimFast)
            {
                return true;
            }
            return false;
        }

        private static bool ShowSerialNoSL()
        {
            if (!Param.IsSlimFast && !Param.IsZenridor)
            {
                return true;
            }
            return false;
        }

        private static bool ShowOpModeAccuBack()
        {
            // Every accumulation-mode predicate from Back to PressureLimits tests IsZenridor
            // alone, so those buttons change together and IsSlimFast devices keep them.
            if (!Param.IsZenridor)
            {
                return true;
            }
            return false;
        }

        private static bool ShowOpModeAccuChamberVolume()
        {
            if (!Param.IsZenridor)
            {
                return true;
            }
            return false;
        }

        private static bool ShowOpModeAccuMeasurementTime()
        {
            if (!Param.IsZenridor)
            {
                return true;
            }
            return false;
        }

        private static bool ShowOpModeAccuCalFactor()
        {
            if (!Param.IsZenridor)
            {
                return true;
            }
            return false;
        }

        private static bool ShowOpModeAccuTrigger1()
        {
            if (!Param.IsZenridor)
            {
                return true;
            }
            return false;
        }

        private static bool ShowOpModeAccuVolumeUnit()
        {
            if (!Param.IsZenridor)
            {
                return true;
            }
            return false;
        }

        private static bool ShowOpModeAccuGasPercentage()
        {
            if (!Param.IsZenridor)
            {
                return true;
            }
            return false;
        }

        private static bool ShowOpModeAccuPressureLimits()
        {
            if (!Param.IsZenridor)
            {
                return true;
            }
            return false;
        }

        private static bool ShowEquiLRFactors()
        {
            // In the equivalence entries, factors and molar mass follow the nested sniff-aware
            // test, while gas selection and gas list configuration hide on every IsZenridor
            // device.
            if (!Param.IsSlimFast)
            {
                if (!Param.IsZenridor || Param.IsZenridorWithSniff)
                {
                    return true;
                }
            }
            return false;
        }

        private static bool ShowEquiGasSelect()
        {
            if (!Param.IsSlimFast && !Param.IsZenridor)
            {
                return true;
            }
            return false;
        }

        private static bool ShowEquiLRMolmass()
        {
            if (!Param.IsSlimFast)
            {
                if (!Param.IsZenridor || Param.IsZenridorWithSniff)
                {
                    return true;
                }
            }
            return false;
        }

        private static bool ShowEquiGasListConfig()
        {
            if (!Param.IsSlimFast && !Param.IsZenridor)
            {
                return true;
            }
            return false;
        }

        private static bool ShowEquiFactorMass2()
        {
            // Factor and molar-mass entries for masses 2 to 4 repeat the same nested test as
            // ShowEquiLRFactors and ShowEquiLRMolmass, so they show on the same devices.
            if (!Param.IsSlimFast)
            {
                if (!Param.IsZenridor || Param.IsZenridorWithSniff)
                {
                    return true;
                }
            }
            return false;
        }

        private static bool ShowEquiFactorMass3()
        {
            if (!Param.IsSlimFast)
            {
                if (!Param.IsZenridor || Param.IsZenridorWithSniff)
                {
                    return true;
                }
            }
            return false;
        }

        private static bool ShowEquiFactorMass4()
        {
            if (!Param.IsSlimFast)
            {
                if (!Param.IsZenridor || Param.IsZenridorWithSniff)
                {
                    return true;
                }
            }
            return false;
        }

        private static bool ShowEquiMolmassMass2()
        {
            if (!Param.IsSlimFast)
            {
                if (!Param.IsZenridor || Param.IsZenridorWithSniff)
                {
                    return true;
                }
            }
            return false;
        }

        private static bool ShowEquiMolmassMass3()
        {
            if (!Param.IsSlimFast)
            {
                if (!Param.IsZenridor || Param.IsZenridorWithSniff)
                {
                    return true;
                }
            }
            return false;
        }

        private static bool ShowEquiMolmassMass4()
        {
            if (!Param.IsSlimFast)
            {
                if (!Param.IsZenridor || Param.IsZenridorWithSniff)
                {
                    return true;
                }
            }
            return false;
        }

        private static bool ShowServiceAccuMode()
        {
            // The service AccuMode and SLXLBit entries hide when either IsSlimFast or IsZenridor
            // is set.
            if (!Param.IsSlimFast && !Param.IsZenridor)
            {
                return true;
            }
            return false;
        }

        private static bool ShowServiceSLXLBit()
        {
            if (!Param.IsSlimFast && !Param.IsZenridor)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Hidden on every Arnova device, whatever IsZenridorWithSniff says.
        /// </summary>
        private static bool ShowPressureLimitsAQMin()
        {
            if (!Param.IsZenridor)
            {
                return true;
            }
            return false;
        }

        private static bool ShowPressureLimitsAQMax()
        {
            // Same IsZenridor-only test as the minimum limit, so both pressure limits appear
            // together.
            if (!Param.IsZenridor)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// One menu button: its label, the form type and parameter it targets, and the ShowButton
        /// predicate consulted for its visibility. The fields are public and mutable, so code
        /// holding a button can read or replace them after construction.
        /// </summary>
        private class MenuButton
        {
            public string Text;
            public Program.FormTypes DestFormType;
            public object DestFormParameter;
            public FormMenu.ShowButton IsButtonVisible;
            /// <summary>
            /// Shared by every button built through the parameterless constructor, directly or by
            /// chaining. Those buttons reuse one delegate instead of each allocating its own; the
            /// delegate is created on first use.
            /// </summary>
            private static FormMenu.ShowButton alwaysVisibleHandler;

            private static bool AlwaysVisible()
			{
				return true;
			}

            /// <summary>
            /// Defaults to an empty label, FormTypes.None as destination and ENTRY_NOT_USED as
            /// parameter, with the always-visible predicate, so a default button is shown but has
            /// no destination form type.
            /// </summary>
            public MenuButton()
            {
                this.Text = "";
                this.DestFormType = Program.FormTypes.None;
                this.DestFormParameter = ENTRY_NOT_USED;
                FormMenu.MenuButton button = this;
                // The null test makes the first constructed button create the handler; later
                // buttons skip it and receive the same instance.
                if (alwaysVisibleHandler == null)
                {
                    alwaysVisibleHandler = new FormMenu.ShowButton(AlwaysVisible);
                }
                button.IsButtonVisible = alwaysVisibleHandler;
            }

            /// <summary>
            /// Chains to the parameterless constructor first, so the button gets the always-visible
            /// predicate before its three data fields are overwritten.
            /// </summary>
            public MenuButton(string Text, Program.FormTypes DestFormType, object DestFormParameter) : this()
            {
                this.Text = Text;
                this.DestFormType = DestFormType;
                this.DestFormParameter = DestFormParameter;
            }

            /// <summary>
            /// Does not chain to this(), so the shared handler is neither created nor assigned
            /// here. IsButtonVisible holds exactly the showBtn passed, null included.
            /// </summary>
            public MenuButton(string Text, Program.FormTypes DestFormType, object DestFormParameter, FormMenu.ShowButton showBtn)
            {
                this.Text = Text;
                this.DestFormType = DestFormType;
                this.DestFormParameter = DestFormParameter;
                this.IsButtonVisible = showBtn;
            }
        }

        /// <summary>
        /// Pairs a header with the buttons of one menu page.
        /// </summary>
        private class MenuEntry
        {
            public string Header;
            public FormMenu.MenuButton[] MenuButtons;

            public MenuEntry()
            {
                this.Header = "";
                // The default entry allocates eight slots, all null until filled, so code reading
                // MenuButtons must expect null elements.
                this.MenuButtons = new FormMenu.MenuButton[8];
            }

            public MenuEntry(string Header, FormMenu.MenuButton[] MenuButtons)
            {
                this.Header = Header;
                // Stores the caller's array reference without copying it, so later changes to that
                // array are seen through this entry. Its length is whatever the caller passed, not
                // eight.
                this.MenuButtons = MenuButtons;
            }
        }

        /// <summary>
        /// Identifies menu pages and menu actions by explicit, consecutive values from 0 to 87.
        /// Because each value is written out, inserting a member means renumbering every member
        /// after it.
        /// </summary>
        public enum FormStatiMenu
        {
            Main = 0,
            Functions = 1,
            Service = 2,
            Recorder = 3,
            Settings = 4,
            View = 5,
            Access = 6,
            CALSettings = 7,
            CalibrationFkt = 8,
            Setup = 9,
            RemoteControl = 10,
            MSModul = 11,
            Interface = 12,
            Accessory = 13,
            OperationModes = 14,
            DateTime = 15,
            Trigger = 16,
            ZeroFilter = 17,
            Data = 18,
            Parameter = 19,
            Info = 20,
            MSB = 21,
            Ionenquelle = 22,
            Preamplifier = 23,
            TMP = 24,
            Drucktransmitter = 25,
            UserLevel1 = 26,
            UserLevel2 = 27,
            UserLevel3 = 28,
            History = 29,
            ModeVAC = 30,
            ModeSNIF = 31,
            ModeVAC_CF = 32,
            ModeVAC_MF = 33,
            ModeSNIF_CF = 34,
            ModeSNIF_SF = 35,
            FilterSettings = 36,
            IOModul = 37,
            BusModul = 38,
            P3Transmitter = 39,
            P4Transmitter = 40,
            PINassignService = 41,
            PINassignUser1 = 42,
            PINassignUser2 = 43,
            PINassignUser3 = 44,
            Update = 45,
            ServiceSetup = 46,
            FlowWarning = 47,
            LRLimitsInterface = 48,
            Sniffer = 49,
            GasPercentage = 50,
            MODE_VAC_TLext = 51,
            MODE_SNIF_TLext = 52,
            ServiceFunctions = 53,
            ServiceSerialNo = 54,
            ModeACCU = 55,
            EquivalenceLR = 56,
            EquiLR_Factors = 57,
            EquiLR_Molmass = 58,
            ServiceReset = 59,
            ParameterService = 60,
            ServiceSettings = 61,
            ServiceDiagnosis = 62,
            PressureLimitsAQ = 63,
            Notifications = 64,
            EmptyMenu = 65,
            /// <summary>
            /// FormStatiMenuMax splits the list: members from Main to EmptyMenu have values below
            /// 66, while Close, Nothing and the update, calibration and other entries after it have
            /// higher values.
            /// </summary>
            FormStatiMenuMax = 66,
            Close = 67,
            Nothing = 68,
            SWUpdateRC = 69,
            SWUpdateMSB = 70,
            SWUpdateIO = 71,
            SWUpdateGasLib = 72,
            StartCALint = 73,
            StartCALext = 74,
            StartCALdyn = 75,
            StartCAL_MF = 76,
            StartPROOFint = 77,
            StartPROOFext = 78,
            Favorite3 = 79,
            CalFactor = 80,
            TLextern = 81,
            MachineSniffFactor = 82,
            FunctionOpMode = 83,
            GasPercentageACCU = 84,
            CalFactorACCU = 85,
            EndUserAccess = 86,
            /// <summary>
            /// FormStatiMenuCount is 87, one more than the last member before it, EndUserAccess
            /// (86). That equals the number of members before it, provided the values stay
            /// consecutive from 0.
            /// </summary>
            FormStatiMenuCount = 87
        }

        /// <summary>
        /// Signature that every Show… predicate here matches: no parameters, returning true to show
        /// the button. MenuButton stores one such delegate per button.
        /// </summary>
        public delegate bool ShowButton();
    }
}
