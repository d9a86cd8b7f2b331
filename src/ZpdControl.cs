/*
 * Hosts the CtrlSenior and Nesting parts and forwards its public operations to the Nesting object,
 * so each call does nothing, or returns null, while Nesting is null. PartSheetDetailsCollapsed
 * maps the split control's stretch state to a collapsed flag. SetUIStyle switches to the UI thread
 * if needed and then applies the colors that UIStyleRelates picks for the style.
 */
using emcam2;
using emcam2.UserForm;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GridCtrlDev
{
    /// <summary>
    /// 进行了更改的原封装类控件
    /// </summary>
    public class EmcamControlBase : UserControl
    {
        #pragma warning disable CS1591
        public CtrlSenior partSheetDetails1 { get; protected set; }
        public Nesting Nesting { get; protected set; }

        //**[设置排样界面所有材料页显示隐藏按钮的状态]
        bool IsControlStretch() => Nesting?.OnSplitControlExStretchState() ?? false;
        /// <summary>
        /// Hidden keeps the designer from writing this value into generated code.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool PartSheetDetailsCollapsed
        {
            get => !IsControlStretch();
            set
            {
                // The panel is toggled only when its state differs from the one asked for: asking
                // to collapse a stretched panel calls OnSplitControlExStretch(false), while asking
                // to collapse one already collapsed does nothing.
                if (IsControlStretch() == value) Nesting?.OnSplitControlExStretch(!value);
            }
        }

        #region Code-下面的代码都是给internal的暴露的接口
        public string GetCurSheetName() => Nesting?.GetCurSheetName();
        public string GetCurSheetName(out bool NoneSurplusBoard)
        {
            NoneSurplusBoard = false;
            // The flag starts false and Nesting may set it; when Nesting is null it stays false
            // and null is returned.
            return Nesting?.GetCurSheetName(ref NoneSurplusBoard);
        }
        public void CompleteSheet(string SheetName) { Nesting?.CompleteSheet(SheetName); }
        public void ImportSheets(string path) { Nesting?.ImportSheet(path); }
        public void ImportParts() { Nesting?.ImportParts(); }
        public void StartNest() => Nesting?.CastTest();
        public void ClearAllParts() { Nesting?.ClearParts(); }
        public void ClearAllEmptySheet() { Nesting?.ClearEmptySheets(); }
        public void ClearAllSheet() { Nesting?.ClearSheets(); }
        public void CheckPart() { Nesting?.CheckPart(); }
        public void SwitchSelect(SetSeleTabCtrl setSeleList) { Nesting?.OnSetTabControlListFocusIndex(setSeleList); }
        public void SetUIStyle(UIStyle uIStyle)
        {
            // Calls from another thread are re-run on the control's thread through Invoke.
            if (InvokeRequired) { Invoke(new Action<UIStyle>(SetUIStyle), uIStyle); return; }
            // Ply colors keep their own color for every style except Dark.
            emcam2.Nesting.myParam.KeepOriginalClrForPly = uIStyle != UIStyle.Dark;
            UIStyleRelates.GetBackForeClr(uIStyle,out var back, out var fore);
            BackColor = back;
            ForeColor = fore;
            (partSheetDetails1.TabCtrl as PSTableVer)?.SetUIStyle(uIStyle);
        }
        public void Report(CtrlSenior.EReportType eReportType = CtrlSenior.EReportType.ReportNest) { Nesting?.Report(eReportType); }
        #endregion
    }
	/// <summary>
	/// UI样式对应功能
	/// </summary>
    internal class UIStyleRelates
    {
        internal static void GetBackForeClr(UIStyle uIStyle, out System.Drawing.Color back, out System.Drawing.Color fore)
        {
            // Normal and any unrecognised style fall through to the same light colors.
            switch (uIStyle)
            {
                case UIStyle.Dark:
                    back = System.Drawing.Color.Black;
                    fore = System.Drawing.Color.WhiteSmoke;
                    break;
                case UIStyle.Normal:
                default:
                    back = System.Drawing.Color.WhiteSmoke;
                    fore = System.Drawing.Color.Black;
                    break;
            }
        }
    }
}
