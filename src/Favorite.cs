/*
 * Keeps the three favorite-button assignments of the main form, loaded from Settings when the
 * class is first used and written back through ChangeFavorites, and turns each assignment into an
 * enabled state, a drawn label and an action. GetFavoriteEnabled is the shared gate:
 * WriteButtonLabel greys out a disabled button, and CallButtonFunction and CallMenuFunction refuse
 * to act on one. FavoriteFunction_IsAllowed, GetNextFavoriteFunction and GetPrevFavoriteFunction
 * step through the functions that may be offered for the current device type, and
 * GetStringFavorite gives the string key for each. Favorite1 and Favorite2 share one rule set and
 * may show icons, while Favorite3 has its own rules, always shows text, and is ignored by
 * CallButtonFunction.
 */
using System.Windows.Forms;
using System.Drawing;


namespace LDS3000RC
{
    /// <summary>
    /// All state is static, so every form that reads or changes the favorites sees the same three
    /// assignments and mode.
    /// </summary>
    public static class Favorite
    {
        /// <summary>
        /// Identifies the three button slots; Favorite3 selects the separate enable rules in
        /// GetFavoriteEnabled and the text-only drawing path in WriteButtonLabel.
        /// </summary>
        public enum FavoriteNo { Favorite1 = 0, Favorite2, Favorite3 };
        /// <summary>
        /// FavoriteFunctionMin (0) and FavoriteFunctionMax (12) are bounds, not selectable
        /// functions: the text tables are indexed by these values with index 0 empty, the stepping
        /// methods wrap between 1 and 11, and IsAllowed and GetFavoriteEnabled reject both. The
        /// Settings bytes hold these numeric values, so reordering or inserting members changes
        /// what stored favorites mean.
        /// </summary>
        public enum FavoriteFunction { FavoriteFunctionMin = 0, Volume, ViewSettings, StartStop, LeakrateView, Zero, CAL, FlowControl, Proof, Assistant, EquiGasSelect, NoFavorite, FavoriteFunctionMax };
        /// <summary>
        /// DEFAULT is written by SetFavoritesToDefault; USER is only the initial value before the
        /// static constructor reads Settings.FavoriteMode.
        /// </summary>
        public enum FavoriteModes { DEFAULT = 0, USER };
        /// <summary>
        /// Equals 12, one past NoFavorite (11), and serves as the exclusive upper bound for table
        /// indexes and for the wrap-around in the stepping methods.
        /// </summary>
        private const int FunctionCount = (int)FavoriteFunction.FavoriteFunctionMax;

        //                            "---"    "Volume", "View", "Start/Stop", "Leak rate", "Zero", "CAL", "Flow", "Proof", "Assistant", "EquiGas", "---"
        private static string[] FunctionText = { "",    "Volume", "View", "StartStop", "LeakrateView", "Zero", "CAL", "FlowControl", "Proof", "Assistant", "EquiGasSelect", "NoFavorite" };
        //                               "---"    "Volume", "View", "Start/Stop", "Leak rate", "ZeroAQ", "CAL", "Flow", "Proof", "Assistant", "EquiGas", "---"
        private static string[] FunctionTextAQ = { "",    "Volume", "View", "StartStop", "LeakrateView", "ZeroAQ", "CAL", "FlowControl", "Proof", "Assistant", "EquiGasSelect", "NoFavorite" };
        //                         "---"    "Volume", "View", "Start/Stop", "Leak rate", "ZeroEcoBoost", "CAL", "Flow", "Proof", "Assistant", "EquiGas", "---"
        private static string[] FunctionTextEcoBoost = { "",  "Volume", "View", "StartStop", "LeakrateView", "ZEROMODE_EcoBoost", "CAL", "FlowControl", "Proof", "Assistant", "EquiGasSelect", "NoFavorite" };
        /// <summary>
        /// All four tables must stay aligned with FavoriteFunction, one entry for each value from 0
        /// to 11, because each is indexed directly by the enum value; they hold string keys, not
        /// display text. ButtonText is the one WriteButtonLabel passes to StringRes.Get for a
        /// Favorite3 label, while GetStringFavorite picks among the other three.
        /// </summary>
        private static string[] ButtonText = { "",  "Volume", "View_btn", "StartStop", "LeakrateView_btn", "Zero", "CAL", "Flow_btn", "ProofFav_btn", "Assistant_btn", "EquiGasSelect_btn", "NoFavorite" };

        /// <summary>
        /// Compile-time defaults only; the static constructor runs after these initializers and
        /// replaces them with the values from Settings.
        /// </summary>
        private static FavoriteFunction _Fav1Function = FavoriteFunction.Volume;
        private static FavoriteFunction _Fav2Function = FavoriteFunction.LeakrateView;
        private static FavoriteFunction _Fav3Function = FavoriteFunction.CAL;
        private static FavoriteModes _FavMode = FavoriteModes.USER;

        //static member variables
        public static FavoriteFunction Fav1Function
        {
            get { return _Fav1Function; }
            set { _Fav1Function = value; }
        }

        public static FavoriteFunction Fav2Function
        {
            get { return _Fav2Function; }
            set { _Fav2Function = value; }
        }

        public static FavoriteFunction Fav3Function
        {
            get { return _Fav3Function; }
            set { _Fav3Function = value; }
        }

        public static FavoriteModes FavMode
        {
            get { return _FavMode; }
            set { _FavMode = value; }
        }

        /// <summary>
        /// Runs once, before the first use of any member, and casts the stored Settings values
        /// straight to the enums. A stored 0 or any value of 12 or more reaches the properties as
        /// is; GetStringFavorite then returns "???" for it and GetFavoriteEnabled returns false.
        /// </summary>
        static Favorite()
        {
            Fav1Function = (FavoriteFunction)Settings.Favorite1;
            Fav2Function = (FavoriteFunction)Settings.Favorite2;
            Fav3Function = (FavoriteFunction)Settings.Favorite3;
            FavMode = (FavoriteModes)Settings.FavoriteMode;
        }

        /// <summary>
        /// Updates the in-memory assignments first and then copies them into the Settings fields,
        /// so Settings mirrors the properties after every call; only the XML write is optional.
        /// With WriteSettings false, Settings is updated but WriteSettingsToXml is not called.
        /// </summary>
        public static void ChangeFavorites(FavoriteFunction Fav1, FavoriteFunction Fav2, FavoriteFunction Fav3, bool WriteSettings, FavoriteModes NewFavMode)
        {
            Fav1Function = Fav1;
            Fav2Function = Fav2;
            Fav3Function = Fav3;
            FavMode = NewFavMode;

            // The byte casts hold every FavoriteFunction value, since the largest is 12.
            Settings.Favorite1 = (byte)Fav1Function;
            Settings.Favorite2 = (byte)Fav2Function;
            Settings.Favorite3 = (byte)Fav3Function;
            Settings.FavoriteMode = (byte)FavMode;

            if (WriteSettings) Settings.WriteSettingsToXml();
        }

        /// <summary>
        /// Chooses the default trio by compatibility mode and always stores FavoriteModes.DEFAULT;
        /// for example CompMode_ACCU gives Assistant, Zero, CAL. Every mode keeps CAL on Favorite3,
        /// and modes without a case fall to Volume, LeakrateView, CAL.
        /// </summary>
        public static void SetFavoritesToDefault(Param.CompatibilityModeValues CompMode, bool WriteSettings)
        {
            switch (CompMode)
            {
                case Param.CompatibilityModeValues.CompMode_SL3000:
                    ChangeFavorites(FavoriteFunction.Volume, FavoriteFunction.FlowControl, FavoriteFunction.CAL, WriteSettings, FavoriteModes.DEFAULT);
                    break;
                case Param.CompatibilityModeValues.CompMode_ACCU:
                    ChangeFavorites(FavoriteFunction.Assistant, FavoriteFunction.Zero, FavoriteFunction.CAL, WriteSettings, FavoriteModes.DEFAULT);
                    break;
                case Param.CompatibilityModeValues.CompMode_AQ_2:
                    ChangeFavorites(FavoriteFunction.Assistant, FavoriteFunction.StartStop, FavoriteFunction.CAL, WriteSettings, FavoriteModes.DEFAULT);
                    break;
                default:
                    ChangeFavorites(FavoriteFunction.Volume, FavoriteFunction.LeakrateView, FavoriteFunction.CAL, WriteSettings, FavoriteModes.DEFAULT);
                    break;
            }
        }

        /// <summary>
        /// Returns the string key, not translated text, picking the table from the device flags
        /// with IsAccu taking precedence over IsEcoBoostEnabled. For Zero (5) an Accu device gives
        /// "ZeroAQ", otherwise EcoBoost gives "ZEROMODE_EcoBoost", else "Zero"; every other
        /// function has the same key in all three tables.
        /// </summary>
        public static string GetStringFavorite(FavoriteFunction FavFunction)
        {
            // Accepts only 1 to 11; FavoriteFunctionMin, FavoriteFunctionMax and any cast value
            // outside that range return "???" instead of indexing the tables.
            if ((int)FavFunction < FunctionCount && (int)FavFunction > (int)FavoriteFunction.FavoriteFunctionMin)
            {
                if (!Param.IsAccu)
                {
                    if (!Param.IsEcoBoostEnabled)
                    {
                        return FunctionText[(int)FavFunction];
                    }
                    else return FunctionTextEcoBoost[(int)FavFunction];
                }
                else return FunctionTextAQ[(int)FavFunction];
            }
            else return "???";
        }

        /// <summary>
        /// Decides which functions may be offered for assignment at all, from device type only;
        /// user level and run state are handled separately by GetFavoriteEnabled. Volume and
        /// NoFavorite are always allowed, which means the stepping methods below always find a
        /// result.
        /// </summary>
        public static bool FavoriteFunction_IsAllowed(FavoriteFunction FavFunction)
        {
            bool Allowed = false;

            switch (FavFunction)
            {
                case FavoriteFunction.Volume:
                case FavoriteFunction.ViewSettings:
                case FavoriteFunction.StartStop:
                case FavoriteFunction.LeakrateView:
                case FavoriteFunction.CAL:
                case FavoriteFunction.Proof:
                case FavoriteFunction.NoFavorite:
                    Allowed = true;
                    break;
                case FavoriteFunction.Zero:
                    // Zero is hidden only in AQ2 compatibility mode.
                    Allowed = !Param.IsCompModeAQ2;
                    break;
                case FavoriteFunction.FlowControl:
                case FavoriteFunction.EquiGasSelect:
                    // Flow control and EquiGas are offered unless the device is SlimFast, Accu or
                    // Zenridor.
                    Allowed = !(Param.IsSlimFast || Param.IsAccu || Param.IsZenridor);
                    break;
                case FavoriteFunction.Assistant:
                    // The inner !IsAccu turns this into the opposite of the case above: Assistant
                    // is offered only on an Accu device that is neither SlimFast nor Zenridor.
                    Allowed = !(Param.IsSlimFast || !Param.IsAccu || Param.IsZenridor);
                    break;
                // FavoriteFunctionMin, FavoriteFunctionMax and unnamed values stay false.
                default:
                    break;
            }
            return Allowed;
        }

        /// <summary>
        /// Steps forward to the next allowed function, wrapping from NoFavorite back to Volume so
        /// the bounds are never returned. Example: from EquiGasSelect (10), NoFavorite (11) is
        /// tried and allowed; from NoFavorite, 12 reaches FunctionCount and wraps to 1, Volume. If
        /// the search comes back round to the start without a match, the input is returned
        /// unchanged.
        /// </summary>
        public static FavoriteFunction GetNextFavoriteFunction(FavoriteFunction CurrentFavFunction)
        {
            FavoriteFunction Next = CurrentFavFunction;
            bool FoundNext = false;

            do
            {
                Next++;
                if ((int)Next >= FunctionCount)
                {
                    Next = FavoriteFunction.FavoriteFunctionMin;
                    Next++;
                }
                if (FavoriteFunction_IsAllowed(Next)) FoundNext = true;
            } while (Next != CurrentFavFunction && !FoundNext);

            if (FoundNext) return Next; else return CurrentFavFunction;
        }

        /// <summary>
        /// Mirror image of GetNextFavoriteFunction: steps backwards and wraps from Volume to
        /// NoFavorite. Example on a device where FlowControl (7) is not allowed: from Proof (8) it
        /// tries 7, rejected, then 6, CAL, which is returned.
        /// </summary>
        public static FavoriteFunction GetPrevFavoriteFunction(FavoriteFunction CurrentFavFunction)
        {
            FavoriteFunction Prev = CurrentFavFunction;
            bool FoundPrev = false;

            do
            {
                Prev--;
                // Reaching 0 or below sets FavoriteFunctionMax and decrements once, landing on
                // NoFavorite (11), so both bounds are skipped just as in the forward search.
                if ((int)Prev <= (int)FavoriteFunction.FavoriteFunctionMin)
                {
                    Prev = FavoriteFunction.FavoriteFunctionMax;
                    Prev--;
                }
                if (FavoriteFunction_IsAllowed(Prev)) FoundPrev = true;
            } while (Prev != CurrentFavFunction && !FoundPrev);

            if (FoundPrev) return Prev; else return CurrentFavFunction;
        }

        /// <summary>
        /// Runs a favorite function from a menu and returns a FormStatiMenu value for the caller:
        /// Nothing after a dialog has simply been shown, View or CalibrationFkt when the caller
        /// should open that submenu, and Close after the start-type actions. Enablement is checked
        /// with the Favorite3 rules whichever slot the function came from.
        /// </summary>
        public static FormMenu.FormStatiMenu CallMenuFunction(FormMain MainForm, FavoriteFunction FavFunction)
        {
            FormMenu.FormStatiMenu Stay = FormMenu.FormStatiMenu.Nothing;
            FormScale MenuForm;
            // An operator is handed to the dialogs as LEVEL3_INTEGRATOR and every other level
            // passes through unchanged; CallButtonFunction and GetFavoriteEnabled use the same
            // mapping, so all three agree on the effective level.
            FormMain.UserLevel u = FormMain.ActiveUserLevel != FormMain.UserLevel.LEVEL1_OPERATOR ? FormMain.ActiveUserLevel : FormMain.UserLevel.LEVEL3_INTEGRATOR;

            // A disabled function does nothing and the method returns Nothing.
            if (GetFavoriteEnabled(FavFunction, FavoriteNo.Favorite3))
            {
                switch (FavFunction)
                {
                    case FavoriteFunction.Volume:
                        FormScale.FormScaleSetting tmpSetting = FormScale.FormScaleSetting.Audio;
                        // Ralleria with IO1500 uses the IOAudio scale instead of Audio;
                        // CallButtonFunction makes the same choice.
                        if (Param.IsRalleria && Param.IsIO1500)
                        {
                            tmpSetting = FormScale.FormScaleSetting.IOAudio;
                        }
                        // Each FormScale dialog is shown modally and disposed as soon as it
                        // closes, so the call blocks until the user leaves it.
                        MenuForm = new FormScale(MainForm, tmpSetting, u);
                        MenuForm.ShowDialog();
                        MenuForm.Dispose();
                        break;
                    case FavoriteFunction.ViewSettings:
                        Stay = FormMenu.FormStatiMenu.View;
                        break;
                    case FavoriteFunction.StartStop:
                        MenuForm = new FormScale(MainForm, FormScale.FormScaleSetting.StartStop, u);
                        MenuForm.ShowDialog();
                        MenuForm.Dispose();
                        break;
                    case FavoriteFunction.LeakrateView:
                        MenuForm = new FormScale(MainForm, FormScale.FormScaleSetting.Graph_view, u);
                        MenuForm.ShowDialog();
                        MenuForm.Dispose();
                        break;
                    case FavoriteFunction.Zero:
                        // On an Accu device Zero starts CAL_MF calibration instead of opening the
                        // zero dialog, and returns Close whether or not the start succeeded.
                        if (Param.IsAccu)
                        {
                            FormMenu.StartCalFunction(FormMenu.FormStatiMenu.StartCAL_MF);
                            Stay = FormMenu.FormStatiMenu.Close;
                        }
                        else
                        {
                            MenuForm = new FormScale(MainForm, FormScale.FormScaleSetting.Zero, u);
                            MenuForm.ShowDialog();
                            MenuForm.Dispose();
                        }
                        break;
                    case FavoriteFunction.CAL:
                        Stay = FormMenu.FormStatiMenu.CalibrationFkt;
                        break;
                    case FavoriteFunction.FlowControl:
                        MenuForm = new FormScale(MainForm, FormScale.FormScaleSetting.FlowControl, u);
                        MenuForm.ShowDialog();
                        MenuForm.Dispose();
                        break;
                    case FavoriteFunction.Proof:
                        // Internal proof is chosen only when the device is neither in sniffer mode
                        // nor Zenridor and the first mass value maps to MASS_C; every other case
                        // uses external proof. Close is returned only when StartCalFunction
                        // reports success, so a refused start returns Nothing.
                        if (!Param.IsModeSniffer && !Param.IsZenridor && Param.GetMassIndexFromValue(Param.Mass.Val[0]) == Param.MassIndex.MASS_C)
                        {
                            if (FormMenu.StartCalFunction(FormMenu.FormStatiMenu.StartPROOFint))
                            {
                                Stay = FormMenu.FormStatiMenu.Close;
                            }
                        }
                        else
                        {
                            if (FormMenu.StartCalFunction(FormMenu.FormStatiMenu.StartPROOFext))
                            {
                                Stay = FormMenu.FormStatiMenu.Close;
                            }
                        }
                        break;
                    case FavoriteFunction.Assistant:
                        // Assistant and EquiGasSelect do nothing and return Nothing unless the
                        // device is Accu or in sniffer mode respectively.
                        if (Param.IsAccu)
                        {
                            MenuForm = new FormScale(MainForm, FormScale.FormScaleSetting.Assistant, u);
                            MenuForm.ShowDialog();
                            MenuForm.Dispose();
                            Stay = FormMenu.FormStatiMenu.Close;
                        }
                        break;
                    case FavoriteFunction.EquiGasSelect:
                        if (Param.IsModeSniffer)
                        {
                            MenuForm = new FormScale(MainForm, FormScale.FormScaleSetting.ActiveEquiGas, u);
                            MenuForm.ShowDialog();
                            MenuForm.Dispose();
                            Stay = FormMenu.FormStatiMenu.Close;
                        }
                        break;
                    default:
                        break;
                }
            }
            return Stay;
        }

        /// <summary>
        /// Paints one favorite button during its Paint event. Favorite3 always gets text, fitted
        /// from the smaller pt10 font; Favorite1 and Favorite2 draw an icon for Volume, View,
        /// LeakrateView and SL3000 flow control, and text for the rest. When GetFavoriteEnabled
        /// rejects the function, the disabled brush and pen replace the ones passed in.
        /// </summary>
        public static void WriteButtonLabel(PaintEventArgs e, PictureBox p, Color c, Pen pen, SolidBrush sb, FavoriteNo FavNo, int iMaxTextWidth)
        {
            // IsOk decides whether text is drawn at the end; it starts true only for Favorite3 and
            // is set by each text case of the other two slots.
            bool IsOk = false;
            bool bEnable = true;
            string sText = "";
            Program.fsize mFsize = Program.fsize.pt16;
            // Centre of the picture box, shifted 10 pixels left for Favorite2 and 2 pixels right
            // for Favorite3 below; icons and text are both centred on this point.
            int x = p.Width / 2;
            int y = p.Height / 2;
            FavoriteFunction FavoriteFunctionNo = FavoriteFunction.FavoriteFunctionMin;

            if (FavNo == FavoriteNo.Favorite1) FavoriteFunctionNo = Fav1Function;
            if (FavNo == FavoriteNo.Favorite2)
            {
                FavoriteFunctionNo = Fav2Function;
                x -= 10;
            }
            if (FavNo == FavoriteNo.Favorite3)
            {
                FavoriteFunctionNo = Fav3Function;
                x += 2;
                IsOk = true;
            }

            bEnable = GetFavoriteEnabled(FavoriteFunctionNo, FavNo);
            if (!bEnable)
            {
                c = Color.DarkGray;
                sb = Program.SB_Disabled;
                pen = Program.Pen_Disabled;
            }

            if (IsOk == true)
            {
                //---------------3. Function
                switch (FavoriteFunctionNo)
                {
                    //3. Zero
                    case FavoriteFunction.Zero:
                        // The Zero label follows the same precedence as GetStringFavorite: Accu
                        // first, then EcoBoost, then the plain key.
                        if (Param.IsAccu == true)
                        {
                            sText = StringRes.Get("ZeroAQ");
                        }
                        else
                        {
                            if (Param.IsEcoBoostEnabled)
                            {
                                sText = StringRes.Get("ZEROMODE_EcoBoost");
                            }
                            else
                            {
                                sText = StringRes.Get("Zero");
                            }
                        }
                        break;
                    default:
                        // Other functions look up their ButtonText key by enum value; a NoFavorite
                        // assignment prints the NoFavorite key while the button is drawn disabled.
                        sText = StringRes.Get(ButtonText[(int)FavoriteFunctionNo]);
                        break;
                }

                // Favorite3 starts font fitting from pt10, while text on the other two slots
                // starts from pt16.
                mFsize = Program.fsize.pt10;
            }
            else //---------------1. and 2. Function
            {
                switch (FavoriteFunctionNo)
                {
                    //1.Volume
                    case FavoriteFunction.Volume:
                        Program.DrawSpeaker(e, x, y, sb);
                        break;
                    //2.View
                    case FavoriteFunction.ViewSettings:
                        Program.DrawQt(e, x - 5, y - 2, pen);
                        Program.DrawBargraph(e, x + 5, y + 2, pen, sb);
                        break;
                    //Start/Stop
                    case FavoriteFunction.StartStop:
                        // The label names the action a press triggers: Stop while measuring, Start
                        // otherwise, matching the command CallButtonFunction queues.
                        if (Param.IsMeasure) sText = StringRes.Get("Stop");
                        else sText = StringRes.Get("Start");
                        IsOk = true;
                        break;
                    //Leakrate
                    case FavoriteFunction.LeakrateView:
                        // The icon shows the view a press switches to, because CallButtonFunction
                        // toggles between the two: a bargraph icon while Settings.Q_t_graph is
                        // true, otherwise the DrawQt icon.
                        if (Settings.Q_t_graph == true) Program.DrawBargraph(e, x, y, pen, sb);
                        else Program.DrawQt(e, x, y, pen);
                        break;
                    //Zero
                    case FavoriteFunction.Zero:
                        if (Param.IsAccu == true) sText = StringRes.Get("ZeroAQ");
                        else if (Param.IsEcoBoostEnabled) sText = StringRes.Get("ZEROMODE_EcoBoost");
                        else sText = StringRes.Get("Zero");
                        IsOk = true;
                        break;
                    //Cal
                    case FavoriteFunction.CAL:
                        sText = StringRes.Get("CAL");
                        IsOk = true;
                        break;
                    //Flow control
                    case FavoriteFunction.FlowControl:
                        // Devices other than SL3000 show a text label; an SL3000XL shows the
                        // DrawFlowLH icon when FlowControl is 1 and DrawFlowHL otherwise, and a
                        // plain SL3000 always shows DrawFlowLH.
                        if (!Param.IsSL3000)
                        {
                            sText = StringRes.Get("Flow_btn");
                            IsOk = true;
                        }
                        else
                        {
                            if (Param.IsSL3000XL)
                            {
                                if (Param.FlowControl.Val[0] == 1) Program.DrawFlowLH(e, x, y, pen, sb);
                                else Program.DrawFlowHL(e, x, y, pen, sb);
                            }
                            else
                            {
                                Program.DrawFlowLH(e, x, y, pen, sb);
                            }
                        }
                        break;
                    //Proof
                    case FavoriteFunction.Proof:
                        sText = StringRes.Get("ProofFav_btn");
                        IsOk = true;
                        break;
                    //Assistant
                    case FavoriteFunction.Assistant:
                        sText = StringRes.Get("Assistant_btn");
                        IsOk = true;
                        break;
                    //Equigas
                    case FavoriteFunction.EquiGasSelect:
                        sText = StringRes.Get("EquiGasSelect_btn");
                        IsOk = true;
                        break;
                    default:
                        break;
                }
            }

            // Fits the text into iMaxTextWidth starting from mFsize, then uses one size larger for
            // an enabled button whose Tag is true. Tag is unboxed directly, so every picture box
            // passed here must carry a bool in Tag.
            if (IsOk == true)
            {
                Program.fsize fSize = Program.CalculateFontSize(e.Graphics, Program.drawFont_Bold, mFsize, sText, iMaxTextWidth);
                Font fnt = Program.drawFont_Bold[(int)fSize];
                if ((bEnable == true) && ((bool)p.Tag == true))
                {
                    fSize++;
                    fnt = Program.drawFont_Bold[(int)fSize];
                }
                // The shadow is drawn first, one pixel down and right, so the main text in sb
                // paints over it.
                e.Graphics.DrawString(sText, fnt, Program.SB_ButtonTextShadow, x + 1, y + 1, Program.strFormatCenterCenter);
                e.Graphics.DrawString(sText, fnt, sb, x, y, Program.strFormatCenterCenter);
            }
        }

        /// <summary>
        /// Executes the function assigned to Favorite1 or Favorite2 when its button is pressed;
        /// LongPressed matters only for Zero. For Favorite3 the function stays FavoriteFunctionMin,
        /// which GetFavoriteEnabled rejects, so the method returns without doing anything.
        /// </summary>
        public static void CallButtonFunction(FormMain MainForm, FavoriteNo FavNo, bool LongPressed)
        {
            FavoriteFunction FavoriteFunctionNo = FavoriteFunction.FavoriteFunctionMin;
            FormMain.UserLevel u = FormMain.ActiveUserLevel != FormMain.UserLevel.LEVEL1_OPERATOR ? FormMain.ActiveUserLevel : FormMain.UserLevel.LEVEL3_INTEGRATOR;

            if (FavNo == FavoriteNo.Favorite1) FavoriteFunctionNo = Fav1Function;
            if (FavNo == FavoriteNo.Favorite2) FavoriteFunctionNo = Fav2Function;

            if (!GetFavoriteEnabled(FavoriteFunctionNo, FavNo))
            {
                return;
            }

            FormScale Form;
            switch (FavoriteFunctionNo)
            {
                //Volume
                case FavoriteFunction.Volume:
                    FormScale.FormScaleSetting tmpSetting = FormScale.FormScaleSetting.Audio;
                    if (Param.IsRalleria && Param.IsIO1500)
                    {
                        tmpSetting = FormScale.FormScaleSetting.IOAudio;
                    }
                    Form = new FormScale(MainForm, tmpSetting, u);
                    Form.ShowDialog();
                    Form.Dispose();
                    break;
                //View
                case FavoriteFunction.ViewSettings:
                    // View and CAL open FormMenu directly on the submenu with Close as the
                    // following state, whereas CallMenuFunction hands these states back to its
                    // caller.
                    FormMenu FormSettings = new FormMenu(MainForm, FormMenu.FormStatiMenu.View, FormMenu.FormStatiMenu.Close);
                    FormSettings.ShowDialog();
                    FormSettings.Dispose();
                    break;
                //Start/Stop
                case FavoriteFunction.StartStop:
                    // Queues Stop while measuring and Start otherwise; WriteButtonLabel uses the
                    // same IsMeasure test for the label.
                    if (Param.IsMeasure)
                    {
                        FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0002_Stop, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                    }
                    else
                    {
                        FormMain.WriteCommand2Queue(FormMain.CmdNos.CMD0001_Start, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                    }
                    break;
                //Leakrate
                case FavoriteFunction.LeakrateView:
                    // Toggles between the bar graph and the Q_T graph and records the choice in
                    // Settings.Q_t_graph, which WriteButtonLabel reads to pick the icon. Any other
                    // graph state would switch to BAR_GRAPH, but GetFavoriteEnabled disables this
                    // function in those states.
                    if (FormMain.GraphState == FormMain.GraphStates.BAR_GRAPH)
                    {
                        FormMain.GraphState = FormMain.GraphStates.Q_T_GRAPH;
                        Settings.Q_t_graph = true;
                    }
                    else
                    {
                        FormMain.GraphState = FormMain.GraphStates.BAR_GRAPH;
                        Settings.Q_t_graph = false;
                    }
                    break;
                //Zero
                case FavoriteFunction.Zero:
                    {
                        // On an Accu device a press starts CAL_MF calibration regardless of
                        // LongPressed.
                        if (Param.IsAccu == true)
                        {
                            FormMenu.StartCalFunction(FormMenu.FormStatiMenu.StartCAL_MF);
                        }
                        else
                        {
                            // A long press writes 0 to ZeroOnOff and a short press writes 1. The
                            // value goes into ValSet[0] before the command number is queued, since
                            // only the number is passed to the queue.
                            if (LongPressed)
                            {
                                Param.ZeroOnOff.ValSet[0] = 0;
                                FormMain.WriteCommand2Queue(Param.ZeroOnOff.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                            }
                            else
                            {
                                // The short press is ignored only when StatusIZERO30 is readable
                                // and reports IZERO30_UNSTABLE; if the status is not readable,
                                // zero is switched on.
                                if (!(Param.StatusIZERO30.bReadable && Param.StatusIZERO30.Val[0] == (byte)Param.StatusIZERO30Values.IZERO30_UNSTABLE))
                                {
                                    Param.ZeroOnOff.ValSet[0] = 1;
                                    FormMain.WriteCommand2Queue(Param.ZeroOnOff.CmdNo, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                                }
                            }
                        }
                    }
                    break;
                //Cal
                case FavoriteFunction.CAL:
                    FormMenu FormCalibrate = new FormMenu(MainForm, FormMenu.FormStatiMenu.CalibrationFkt, FormMenu.FormStatiMenu.Close);
                    FormCalibrate.ShowDialog();
                    FormCalibrate.Dispose();
                    break;

                //Flow control
                case FavoriteFunction.FlowControl:
                    {
                        // A FlowControl value of 0 opens the flow dialog. Any other value on an
                        // SL3000XL toggles directly, 1 becoming 2 and every other value becoming
                        // 1, and is queued through WriteCommand2QueueIfConsistent. On other
                        // devices a nonzero value makes the press do nothing.
                        if (Param.FlowControl.Val[0] == 0)
                        {
                            Form = new FormScale(MainForm, FormScale.FormScaleSetting.FlowControl, u);
                            Form.ShowDialog();
                            Form.Dispose();
                        }
                        else if (Param.IsSL3000XL)
                        {
                            if (Param.FlowControl.Val[0] == 1) Param.FlowControl.ValSet[0] = 2;
                            else Param.FlowControl.ValSet[0] = 1;
                            FormMain.WriteCommand2QueueIfConsistent(Param.FlowControl, FormMain.CmdCodes.WRITE_VALUE, FormMain.CmdModes.FAST);
                        }
                        break;
                    }
                //Proof
                case FavoriteFunction.Proof:
                    // Same internal or external proof choice as in CallMenuFunction, but the
                    // result of StartCalFunction is not used here.
                    if (!Param.IsModeSniffer && !Param.IsZenridor && Param.GetMassIndexFromValue(Param.Mass.Val[0]) == Param.MassIndex.MASS_C) FormMenu.StartCalFunction(FormMenu.FormStatiMenu.StartPROOFint);
                    else FormMenu.StartCalFunction(FormMenu.FormStatiMenu.StartPROOFext);
                    break;
                //Assistant
                case FavoriteFunction.Assistant:
                    // Assistant and EquiGasSelect act only on an Accu device or in sniffer mode
                    // respectively.
                    if (Param.IsAccu == true)
                    {
                        Form = new FormScale(MainForm, FormScale.FormScaleSetting.Assistant, u);
                        Form.ShowDialog();
                        Form.Dispose();
                    }
                    break;
                //Equigas
                case FavoriteFunction.EquiGasSelect:
                    if (Param.IsModeSniffer)
                    {
                        Form = new FormScale(MainForm, FormScale.FormScaleSetting.ActiveEquiGas, u);
                        Form.ShowDialog();
                        Form.Dispose();
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Tells whether a function may be used now on a given slot, from user level, Settings
        /// thresholds, device type and run state. Favorite3 has its own rule set, and Favorite1,
        /// Favorite2 and any other slot value share the second. The flag starts true and checks
        /// only ever clear it, so any failing check disables the function; FavoriteFunctionMin,
        /// FavoriteFunctionMax, NoFavorite and unnamed values are always disabled.
        /// </summary>
        public static bool GetFavoriteEnabled(FavoriteFunction FavFunction, FavoriteNo FavNo)
        {
            bool bEnable = true;
            // As in the two calling methods, an operator is evaluated with the LEVEL3_INTEGRATOR
            // level.
            FormMain.UserLevel u = FormMain.ActiveUserLevel != FormMain.UserLevel.LEVEL1_OPERATOR ? FormMain.ActiveUserLevel : FormMain.UserLevel.LEVEL3_INTEGRATOR;

            switch (FavNo)
            {
                // Volume, View, Start/Stop, LeakrateView and CAL have no restriction on this slot.
                case FavoriteNo.Favorite3:
                    switch (FavFunction)
                    {
                        //Volume
                        case FavoriteFunction.Volume:
                            break;
                        //View
                        case FavoriteFunction.ViewSettings:
                            break;
                        //Start/Stop
                        case FavoriteFunction.StartStop:
                            break;
                        //Leakrate
                        case FavoriteFunction.LeakrateView:
                            break;
                        //Cal
                        case FavoriteFunction.CAL:
                            break;
                        //Zero
                        case FavoriteFunction.Zero:
                            // Zero is disabled on an Accu device unless the first mass value maps
                            // to MASS_C; the same test applies on the other slots.
                            if (Param.IsAccu == true && Param.GetMassIndexFromValue(Param.Mass.Val[0]) != Param.MassIndex.MASS_C)
                            {
                                bEnable = false;
                            }
                            break;
                        //Flow control
                        case FavoriteFunction.FlowControl:
                            // On this slot flow control is enabled on SL3000 devices only, with no
                            // user-level check.
                            if (!Param.IsSL3000)
                            {
                                bEnable = false;
                            }
                            break;
                        //Proof
                        case FavoriteFunction.Proof:
                            // Proof needs at least supervisor level and the MEASURE state; both
                            // checks apply on every slot.
                            if (u < FormMain.UserLevel.LEVEL2_SUPERVISOR) bEnable = false;
                            if (FormMain.LDState != FormMain.LDStates.MEASURE) bEnable = false;
                            break;
                        //Assistant
                        case FavoriteFunction.Assistant:
                            if (!Param.IsAccu)
                            {
                                bEnable = false;
                            }
                            break;
                        //Equigas
                        case FavoriteFunction.EquiGasSelect:
                            if ((u < FormMain.UserLevel.LEVEL2_SUPERVISOR) || (Param.IsModeSniffer == false))
                            {
                                bEnable = false;
                            }
                            break;
                        default:
                            bEnable = false;
                            break;
                    }
                    break;
                case FavoriteNo.Favorite1:
                case FavoriteNo.Favorite2:
                default:
                    switch (FavFunction)
                    {
                        //Volume
                        case FavoriteFunction.Volume:
                            // A nonzero VolumeRC_UserLevel only switches on the supervisor
                            // requirement; its value is not compared with the user level, unlike
                            // the thresholds for Start, LeakrateView, Zero and SL3000 flow
                            // control.
                            if ((int)Settings.VolumeRC_UserLevel != 0 && u < FormMain.UserLevel.LEVEL2_SUPERVISOR)
                            {
                                bEnable = false;
                            }
                            break;
                        //View
                        case FavoriteFunction.ViewSettings:
                            if (u < FormMain.UserLevel.LEVEL2_SUPERVISOR)
                            {
                                bEnable = false;
                            }
                            break;
                        //Start/Stop
                        case FavoriteFunction.StartStop:
                            // A threshold of 0 means unrestricted; otherwise the effective level,
                            // compared as an int, must be at least the stored threshold.
                            if ((int)Settings.Start_UserLevel != 0 && (int)u < (int)Settings.Start_UserLevel)
                            {
                                bEnable = false;
                            }
                            break;
                        //Leakrate
                        case FavoriteFunction.LeakrateView:
                            if ((int)Settings.Q_t_graph_UserLevel != 0 && (int)u < (int)Settings.Q_t_graph_UserLevel)
                            {
                                bEnable = false;
                            }

                            // The graph toggle is also unavailable while the main form is in
                            // neither the Q_T graph nor the bar graph state.
                            if (FormMain.GraphState != FormMain.GraphStates.Q_T_GRAPH && FormMain.GraphState != FormMain.GraphStates.BAR_GRAPH) bEnable = false;
                            break;
                        //Zero
                        case FavoriteFunction.Zero:
                            if ((int)Settings.ZeroOnOff_UserLevel != 0 && (int)u < (int)Settings.ZeroOnOff_UserLevel)
                            {
                                bEnable = false;
                            }
                            // Zero also needs one of the two graph states unless in AQ2
                            // compatibility mode, is disabled while measuring in standby, and
                            // follows the same Accu mass rule as Favorite3.
                            if (FormMain.GraphState != FormMain.GraphStates.Q_T_GRAPH && FormMain.GraphState != FormMain.GraphStates.BAR_GRAPH && !Param.IsCompModeAQ2)
                                bEnable = false;
                            if (FormMain.LDState == FormMain.LDStates.MEASURE && (Param.IsStandby)) bEnable = false;
                            if (Param.IsAccu && Param.GetMassIndexFromValue(Param.Mass.Val[0]) != Param.MassIndex.MASS_C) bEnable = false;
                            break;
                        //Cal
                        case FavoriteFunction.CAL:
                            if (u < FormMain.UserLevel.LEVEL2_SUPERVISOR)
                            {
                                bEnable = false;
                            }
                            break;
                        //Flow control
                        case FavoriteFunction.FlowControl:
                            // On an SL3000 the stored threshold applies and only the XL variant is
                            // enabled, matching the toggle in CallButtonFunction; on other devices
                            // a nonzero threshold requires supervisor level, and Accu devices are
                            // always disabled.
                            if (Param.IsSL3000)
                            {
                                if ((int)Settings.FlowControl_UserLevel != 0 && (int)u < (int)Settings.FlowControl_UserLevel)
                                {
                                    bEnable = false;
                                }
                                if (!Param.IsSL3000XL)
                                {
                                    bEnable = false;
                                }
                            }
                            else
                            {
                                if ((int)Settings.FlowControl_UserLevel != 0 && u < FormMain.UserLevel.LEVEL2_SUPERVISOR)
                                {
                                    bEnable = false;
                                }
                                if (Param.IsAccu) bEnable = false;
                            }
                            break;
                        //Proof
                        case FavoriteFunction.Proof:
                            if (u < FormMain.UserLevel.LEVEL2_SUPERVISOR)
                            {
                                bEnable = false;
                            }
                            if (FormMain.LDState != FormMain.LDStates.MEASURE) bEnable = false;
                            break;
                        //Assistant
                        case FavoriteFunction.Assistant:
                            if (!Param.IsAccu)
                            {
                                bEnable = false;
                            }
                            break;
                        // EquiGas needs supervisor level and sniffer mode on every slot.
                        case FavoriteFunction.EquiGasSelect:
                            if ((u < FormMain.UserLevel.LEVEL2_SUPERVISOR) || (Param.IsModeSniffer == false))
                            {
                                bEnable = false;
                            }
                            break;
                        default:
                            bEnable = false;
                            break;
                    }
                    break;
            }

            return bEnable;
        }
    }
}
